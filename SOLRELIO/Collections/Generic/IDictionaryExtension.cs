using System.Collections.Generic;

namespace SOLRELIO.Collections.Generic
{
    /// <summary>
    /// Represents an extension class for the <see cref="T:System.Collections.Generic.IDictionary`2"/> interface.
    /// </summary>
    /// <remarks>
    /// Provides extension methods to improve the Dictionary class.
    /// </remarks>
    public static class IDictionaryExtension
    {
        /// <summary>
        /// Gets the value of a key for a class that uses the <see cref="T:System.Collections.Generic.IDictionary`2"/> interface.
        /// If the key wasn't found it returns default(TValue).
        /// </summary>
        /// <typeparam name="TKey">The type of the key.</typeparam>
        /// <typeparam name="TValue">The type of the value.</typeparam>
        /// <param name="dictionary">The dictionary.</param>
        /// <param name="key">The key.</param>
        /// <returns>The value of the key or default(TValue).</returns>
        public static TValue GetValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key)
        {
            // On a type with an instance GetValueOrDefault, such as SmartDictionary, the instance
            // method is chosen over this extension.
            return dictionary.GetValueOrDefault(key, default(TValue));
        }

        /// <summary>
        /// Gets the value of a key for a class that uses the <see cref="T:System.Collections.Generic.IDictionary`2"/> interface.
        /// If the key wasn't found it returns the given default value.
        /// </summary>
        /// <typeparam name="TKey">The type of the key.</typeparam>
        /// <typeparam name="TValue">The type of the value.</typeparam>
        /// <param name="dictionary">The dictionary.</param>
        /// <param name="key">The key.</param>
        /// <param name="defaultValue">The default value.</param>
        public static TValue GetValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue defaultValue)
        {
            // A null dictionary is not checked and fails with NullReferenceException.
            TValue value;
            // Key comparison and the handling of null keys are decided by the dictionary
            // implementation.
            if (dictionary.TryGetValue(key, out value))
            {
                return value;
            }
            // A stored default(TValue) is returned as found, so it is indistinguishable from a
            // missing key only when defaultValue is also default(TValue).
            return defaultValue;
        }
    }
}
