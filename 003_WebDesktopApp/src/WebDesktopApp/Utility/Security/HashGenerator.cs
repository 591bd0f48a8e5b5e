/*
 * Hashes strings, serializable objects or byte arrays through one replaceable delegate, GetHash,
 * which by default computes the MD5 of each array. The single-value overloads return
 * BitConverter's uppercase, dash-separated hex.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Security.Cryptography;

namespace WebDesktopApp.Utility.Security
{
    public static class HashGenerator
    {
        /// <summary>
        /// ASCII encoding turns non-ASCII characters into '?', so texts differing only in those
        /// characters hash the same. With MD5 the result is 47 characters long.
        /// </summary>
        public static string Hash(string value)
        {
            return BitConverter.ToString(GetHash(new List<byte[]> { Encoding.ASCII.GetBytes(value) }).FirstOrDefault());
        }

        /// <summary>
        /// The object must be serializable by BinaryFormatter. Its serialized bytes, read back from
        /// position 0, are what gets hashed.
        /// </summary>
        public static string Hash(object value)
        {
            using (var memoryStream = new MemoryStream())
            {
                var binaryFormatter = new BinaryFormatter();
                binaryFormatter.Serialize(memoryStream, value);
                memoryStream.Position = 0;
                using (var reader = new BinaryReader(memoryStream, Encoding.ASCII))
                {
                    return BitConverter.ToString(GetHash(new List<byte[]> {
                    reader.ReadBytes(Convert.ToInt32(memoryStream.Length)) }).FirstOrDefault());
                }
            }
        }

        public static IEnumerable<byte[]> Hash(IEnumerable<byte[]> values)
        {
            return GetHash(values);
        }

        /// <summary>
        /// The setter is public and the getter private, so assigning a new function changes every
        /// Hash overload and Crypter.CryptCredential.
        /// </summary>
        public static Func<IEnumerable<byte[]>, IEnumerable<byte[]>> GetHash { private get; set; }
        = values =>
        {
            using (var md5 = new MD5CryptoServiceProvider())
            {
                // ToArray forces every hash to be computed before the using block disposes the MD5
                // instance. A lazy Select would run after disposal.
                return values.AsEnumerable().Select(x => md5.ComputeHash(x)).ToArray();
            }
        };
    }
}
