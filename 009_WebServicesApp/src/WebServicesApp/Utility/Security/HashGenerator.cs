/*
 * Computes MD5 digests. The string and object overloads turn their input into bytes, hash it as a
 * one-item sequence through GetHash and format that digest as hyphenated hex, while the sequence
 * overload returns raw digests. Replacing the GetHash delegate changes every overload.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;

namespace WebServicesApp.Utility.Security
{
    public static class HashGenerator
    {
        public static string Hash(string value)
        {
            // Non-ASCII characters become '?' before hashing, and a 16-byte digest formats as 47
            // characters: 32 hex digits and 15 hyphens.
            return BitConverter.ToString(GetHash(new[] { Encoding.ASCII.GetBytes(value) }).FirstOrDefault());
        }

        public static string Hash(object value)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(ms, value);

                // Rewinds after writing so that ReadBytes reads the serialized bytes from the
                // start.
                ms.Position = 0;
                using (BinaryReader sr = new BinaryReader(ms, Encoding.ASCII))
                {
                    return BitConverter.ToString(GetHash(new[] { sr.ReadBytes(Convert.ToInt32(ms.Length)) }).FirstOrDefault());
                }
            }
        }

        public static IEnumerable<byte[]> Hash(IEnumerable<byte[]> values)
        {
            return GetHash(values);
        }

        public static Func<IEnumerable<byte[]>, IEnumerable<byte[]>> GetHash { private get; set; } = (IEnumerable<byte[]> values) =>
        {
            using (var md5 = new MD5CryptoServiceProvider())
            {
                // ToArray runs every hash before the using block disposes the MD5 instance,
                // whereas a lazy Select would hash only after disposal.
                return values.AsEnumerable().Select(x => md5.ComputeHash(x)).ToArray();
            }
        };
    }
}
