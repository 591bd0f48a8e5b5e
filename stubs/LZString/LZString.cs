// Stands in for the C# port of the lz-string compression library, which is not available here:
// only the decompression of the URI-safe form that the map client sends (MapClusterIconGenerator
// reads the centroid ids of a cluster from "groups"). Written from the lz-string format: an LZW
// variant whose codes grow one bit at a time, 6 bits a character over a 64-letter alphabet.
using System.Collections.Generic;
using System.Text;

namespace LZString
{
    public static class LZString
    {
        private const string KeyStrUriSafe = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+-$";

        /// <summary>
        /// Null gives "", "" gives null, a damaged input gives null or "" (as the library does);
        /// spaces are read as '+' (a '+' that went through URL decoding).
        /// </summary>
        public static string decompressFromEncodedURIComponent(string input)
        {
            if (input == null) return "";
            if (input == "") return null;
            input = input.Replace(' ', '+');
            return Decompress(input, 32);
        }

        private class Reader
        {
            private readonly string _input;
            private readonly int _resetValue;
            private int _val;
            private int _position;
            public int Index;

            public Reader(string input, int resetValue)
            {
                _input = input;
                _resetValue = resetValue;
                _val = Next(0);
                _position = resetValue;
                Index = 1;
            }

            private int Next(int index)
            {
                return index < _input.Length ? KeyStrUriSafe.IndexOf(_input[index]) : 0;
            }

            public int ReadBits(int count)
            {
                int bits = 0;
                for (int power = 1; power != 1 << count; power <<= 1)
                {
                    int bit = _val & _position;
                    _position >>= 1;
                    if (_position == 0)
                    {
                        _position = _resetValue;
                        _val = Next(Index++);
                    }
                    if (bit > 0) bits |= power;
                }
                return bits;
            }
        }

        private static string Decompress(string input, int resetValue)
        {
            var dictionary = new List<string> { "0", "1", "2" };
            int enlargeIn = 4, numBits = 3;
            var data = new Reader(input, resetValue);

            string c;
            switch (data.ReadBits(2))
            {
                case 0: c = ((char)data.ReadBits(8)).ToString(); break;
                case 1: c = ((char)data.ReadBits(16)).ToString(); break;
                default: return "";
            }
            dictionary.Add(c);
            string w = c;
            var result = new StringBuilder(c);

            while (true)
            {
                if (data.Index > input.Length) return "";
                int code = data.ReadBits(numBits);
                switch (code)
                {
                    case 0:
                    case 1:
                        dictionary.Add(((char)data.ReadBits(code == 0 ? 8 : 16)).ToString());
                        code = dictionary.Count - 1;
                        enlargeIn--;
                        break;
                    case 2:
                        return result.ToString();
                }
                if (enlargeIn == 0)
                {
                    enlargeIn = 1 << numBits;
                    numBits++;
                }

                string entry;
                if (code < dictionary.Count) entry = dictionary[code];
                else if (code == dictionary.Count) entry = w + w[0];
                else return null;
                result.Append(entry);

                dictionary.Add(w + entry[0]);
                enlargeIn--;
                w = entry;
                if (enlargeIn == 0)
                {
                    enlargeIn = 1 << numBits;
                    numBits++;
                }
            }
        }
    }
}
