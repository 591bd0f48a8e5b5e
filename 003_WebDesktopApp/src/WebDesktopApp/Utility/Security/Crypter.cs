/*
 * Encrypts and decrypts strings with AES, using a key derived from a constant, and produces
 * lowercase hex hashes through HashGenerator. Crypt emits Base64 of a random IV followed by the
 * ciphertext, and Decrypt expects exactly that layout. Text from Crypt therefore decrypts only
 * while the same constant is in place.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;

namespace WebDesktopApp.Utility.Security
{
    public class Crypter
    {
        /// <summary>
        /// Changing this constant makes every previously encrypted string undecryptable.
        /// </summary>
        private const string Key = @"<ENCRYPTION_KEY>";
        /// <summary>
        /// Null or empty input raises ArgumentException before the try block, so that exception is
        /// not wrapped. Any later failure becomes a CryptographicException.
        /// </summary>
        public string Crypt(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                throw new ArgumentException("The text must have valid value.", nameof(text));
            }

            try
            {
                byte[] array = Encoding.UTF8.GetBytes(text);
                var sh = new SHA512CryptoServiceProvider();
                byte[] key = new byte[24];
                // The key is the first 24 bytes of the constant's SHA-512 digest, so AES runs with
                // a 192-bit key.
                Buffer.BlockCopy(sh.ComputeHash(Encoding.UTF8.GetBytes(Key)), 0, key, 0, 24);
                // Aes.Create generates a fresh random IV on each call, so the same text encrypts
                // differently every time. Mode and padding stay at the .NET defaults, CBC with
                // PKCS7.
                using (Aes aes = Aes.Create())
                {
                    aes.Key = key;
                    using (ICryptoTransform encryptor = aes.CreateEncryptor(aes.Key, aes.IV))
                    {
                        using (MemoryStream result = new MemoryStream())
                        {
                            using (CryptoStream cryptoStream = new CryptoStream(result, encryptor, CryptoStreamMode.Write))
                            {
                                using (MemoryStream memoryStream = new MemoryStream(array))
                                {
                                    memoryStream.CopyTo(cryptoStream);
                                    // Must run before ToArray, otherwise the final padded block is
                                    // missing from the output.
                                    cryptoStream.FlushFinalBlock();
                                    byte[] bytes = result.ToArray();
                                    // Output layout is the 16-byte IV, then the ciphertext. A
                                    // 5-byte text pads to one 16-byte block, giving 32 bytes and a
                                    // 44-character Base64 string.
                                    byte[] combinedIvCt = new byte[aes.IV.Length + bytes.Length];
                                    Array.ConstrainedCopy(aes.IV, 0, combinedIvCt, 0, aes.IV.Length);
                                    Array.ConstrainedCopy(bytes, 0, combinedIvCt, aes.IV.Length, bytes.Length);
                                    return Convert.ToBase64String(combinedIvCt);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exTextPlain)
            {
                throw new CryptographicException($"Crypter: Invalid text to crypt", exTextPlain);
            }
        }

        /// <summary>
        /// Reverses Crypt by splitting the decoded bytes into the leading IV and the remaining
        /// ciphertext. Inputs that are not Base64, are shorter than an IV, or were encrypted under
        /// another key end as a CryptographicException whose message includes the input.
        /// </summary>
        public string Decrypt(string encryptedText)
        {
            if (string.IsNullOrEmpty(encryptedText))
            {
                throw new ArgumentException("The encrypted text must have valid value.", nameof(encryptedText));
            }

            try
            {
                byte[] combinedIvCt = Convert.FromBase64String(encryptedText);
                byte[] array = new byte[combinedIvCt.Length];
                var sh = new SHA512CryptoServiceProvider();
                byte[] key = new byte[24];
                Buffer.BlockCopy(sh.ComputeHash(Encoding.UTF8.GetBytes(Key)), 0, key, 0, 24);
                using (Aes aes = Aes.Create())
                {
                    aes.Key = key;
                    byte[] iv = new byte[aes.IV.Length];
                    // array only supplies the decoded length. For 32 decoded bytes this leaves 16
                    // bytes of ciphertext.
                    byte[] cipherText = new byte[array.Length - iv.Length];
                    Array.ConstrainedCopy(combinedIvCt, 0, iv, 0, iv.Length);
                    Array.ConstrainedCopy(combinedIvCt, iv.Length, cipherText, 0, cipherText.Length);
                    aes.IV = iv;
                    using (ICryptoTransform decryptor = aes.CreateDecryptor(aes.Key, aes.IV))
                    {
                        using (MemoryStream result = new MemoryStream())
                        {
                            using (CryptoStream cryptoStream = new CryptoStream(result, decryptor, CryptoStreamMode.Write))
                            {
                                using (MemoryStream memoryStream = new MemoryStream(cipherText))
                                {
                                    memoryStream.CopyTo(cryptoStream);
                                }
                            }

                            // ToArray runs after the CryptoStream is disposed, which processes the
                            // final block and strips the padding. MemoryStream.ToArray still works
                            // once the stream is closed.
                            return Encoding.UTF8.GetString(result.ToArray());
                        }
                    }
                }
            }
            catch (Exception exTextPlain)
            {
                throw new CryptographicException($"Crypter: Invalid text to decrypt: {encryptedText}", exTextPlain);
            }
        }

        /// <summary>
        /// Takes the hex digest from HashGenerator, removes the dashes and lowercases it. 16 hash
        /// bytes give 32 characters, so "AB-0C-…" becomes "ab0c…".
        /// </summary>
        public string CryptCredential(string pass)
        {
            return HashGenerator.Hash(pass).Replace("-", "").ToLower();
        }
    }
}
