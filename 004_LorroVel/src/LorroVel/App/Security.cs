using System;

namespace LorroVel.App
{
    public class Security
    {
        public static string Crypt(string what)
        {
            return CryptOmnia(what);
        }
        public static string Decrypt(string what)
        {
            return CryptOmnia(what);
        }
        /// <summary>
        /// XOR with a fixed mask per position undoes itself, so Crypt and Decrypt share this
        /// routine. Even indices use 26 and odd ones use 3.
        /// </summary>
        public static string CryptOmnia(string what)
        {

            if (what == null || what.Length == 0)
                return what;

            // Trimming happens before masking, so only the trimmed text round-trips.
            what = what.Trim();
            char[] phrase = what.ToCharArray();

            int tmpi = 0;
            while (tmpi < what.Length)
            {
                //// Mette XOR tra il carattere e 26 
                phrase[tmpi] ^= Convert.ToChar(26);

                //// Controlla se è arrivato alla lunghezza della parola, per sicurezza
                if (tmpi + 1 < what.Length)
                {
                    //// Mette XOR tra il carattere e 3
                    phrase[tmpi + 1] ^= Convert.ToChar(3);
                }

                //// Prossimo
                tmpi = tmpi + 2;
            }
            return new string(phrase);
        }
    }
}
