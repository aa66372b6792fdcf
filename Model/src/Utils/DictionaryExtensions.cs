namespace Model.Utils;

public static class DictionaryExtensions
{
    /// <summary>
    /// A missing key gets a new V, which is stored before it is returned. Changes to the returned
    /// instance therefore stay in the dictionary.
    /// </summary>
    public static V GetOrCreate<K, V>(this Dictionary<K, V> dictionary, K key) where V : new()
    {
        if (!dictionary.TryGetValue(key, out var value))
        {
            value = new V();
            dictionary[key] = value;
        }

        return value;
    }
    
    /// <summary>
    /// Gets a nested value in a Dictionary given an outer and inner key.
    /// </summary>
    /// <param name="dictionary">this dictionary.</param>
    /// <param name="key">Outer key.</param>
    /// <param name="innerKey">Nested key.</param>
    /// <param name="defaultVal"> - The default value to return if the value doesn't exist.</param>
    /// <typeparam name="K1">The Type of the 1st key.</typeparam>
    /// <typeparam name="K2">The Type of the 2nd key.</typeparam>
    /// <typeparam name="V">The Type of the value.</typeparam>
    /// <returns> - Returns the value for this key or the defaultVal</returns>
    public static V GetNestedValue<K1,K2,V>(this Dictionary<K1,Dictionary<K2,V>> dictionary, K1 key, K2 innerKey, V defaultVal = default(V))
    {
        // Returns defaultVal when the outer key is missing or maps to null. As with Dictionary, a
        // null key throws.
        V value = defaultVal;
        dictionary.TryGetValue(key, out var inner);
        if (inner == null || !inner.TryGetValue(innerKey, out value))
            value = defaultVal;
        return value;
    }
}
