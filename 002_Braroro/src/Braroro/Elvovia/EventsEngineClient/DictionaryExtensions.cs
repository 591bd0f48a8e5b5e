/*
 * Looks a key up in a dictionary and falls back to the key itself when nothing is found.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.EventsEngineClient
{
    public static class DictionaryExtensions
    {
        /// <summary>
        /// TValue must derive from TKey so the key can be returned as a value. For example,
        /// "EventInfo" gives its mapped path, or "EventInfo" itself when there is no mapping or the
        /// dictionary is null.
        /// </summary>
        public static TValue GetValueOrKey<TKey, TValue>(this IDictionary<TKey, TValue> dic, TValue key) where TValue : TKey
        {
            TValue value;
            return dic != null && key != null && dic.TryGetValue(key, out value) ? value : key;
        }
    }
}
