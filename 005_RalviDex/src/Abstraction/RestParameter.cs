using System.Collections.Generic;

namespace RalviDex.Abstraction
{
    /// <summary>
    /// A representation of a basic key(parameter)-value(argument)
    /// pair used for making GET requests with values.
    /// </summary>
    /// <seealso>https://webapps.stackexchange.com/a/18256/118942</seealso>
    public class RestParameter
    {
        /// <summary>
        /// Key and value are stored raw and are URL-encoded when the query string is built.
        /// </summary>
        public RestParameter(string key, string value)
        {
            Key = key;
            Value = value;
        }

        /// <value>The key</value>
        public string Key {
            get;
            set;
        }

        /// <value>The value</value>
        public string Value {
            get;
            set;
        }

        /// <summary>
        /// Checks if two parameters have the same key-value pair.
        /// </summary>
        /// <param name="obj">The other object</param>
        /// <returns>True if equals; false otherwise.</returns>
        public override bool Equals(object obj)
        {
            // Equal only when both key and value match exactly, compared case-sensitively; null
            // equals null.
            if (obj is RestParameter) {
                var rp = obj as RestParameter;
                if (Key == rp.Key && Value == rp.Value) {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Consistent with Equals: it combines the same two fields, and a null key or value hashes
        /// to 0, so equal parameters get equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = 206514262;
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Key);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Value);
            return hashCode;
        }
    }
}
