using System.Collections.Generic;

namespace SOLRELIO.Collections
{
    /// <summary>
    /// Represents a class that contains additional features for the <see cref="Dictionary&lt;TKey, TValue&gt;" /> class.
    /// </summary>
    /// <typeparam name="TKey">The type of key.</typeparam>
    /// <typeparam name="TValue">The type of value.</typeparam>
    public class SmartDictionary<TKey, TValue> : Dictionary<TKey, TValue>
    {
        /// <summary>
        /// Gets the value of a key, if the key wasn't found it returns default(TValue).
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>The value of the key or default(TValue) if not found.</returns>
        public TValue GetValueOrDefault(TKey key)
        {
            // A missing key and a key stored with default(TValue) both give the same result; use
            // TryGetValue to tell them apart. The inherited indexer still throws on missing keys.
            return GetValueOrDefault(key, default(TValue));
        }

        /// <summary>
        /// Gets the value of a key, if the key wasn't found it returns the given default value.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="defaultValue">The default value.</param>
        /// <returns>The value of the key or the defaultValue if not found.</returns>
        public TValue GetValueOrDefault(TKey key, TValue defaultValue)
        {
            TValue value;
            // A null key throws ArgumentNullException from the dictionary.
            if (this.TryGetValue(key, out value))
            {
                return value;
            }
            return defaultValue;
        }
    }
}
