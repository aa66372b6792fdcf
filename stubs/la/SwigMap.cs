// Stands in for the native AVDECC controller library: std::map wrappers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// A native map seen as a dictionary. Keys are enumerated in ascending order, as a std::map does.
/// </summary>
public abstract class SwigMap<TKey, TValue> : SwigObject, IDictionary<TKey, TValue> where TKey : notnull {
  internal SwigMap(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }

  private IDictionary Map => (IDictionary)NativeObject;

  public TValue this[TKey key] {
    get => Map.Contains(key) ? SwigValue<TValue>.Wrap(Map[key]) : throw new KeyNotFoundException(key.ToString());
    set => Map[key] = SwigValue<TValue>.Unwrap(value);
  }

  public ICollection<TKey> Keys => Map.Keys.Cast<TKey>().OrderBy(k => k).ToList();

  public ICollection<TValue> Values => this.Select(entry => entry.Value).ToList();

  public int Count => Map.Count;

  public bool IsReadOnly => false;

  public void Add(TKey key, TValue value) {
    Map.Add(key, SwigValue<TValue>.Unwrap(value));
  }

  public void Add(KeyValuePair<TKey, TValue> item) {
    Add(item.Key, item.Value);
  }

  public void Clear() {
    Map.Clear();
  }

  public bool Contains(KeyValuePair<TKey, TValue> item) {
    return Map.Contains(item.Key) && Equals(Map[item.Key], SwigValue<TValue>.Unwrap(item.Value));
  }

  public bool ContainsKey(TKey key) {
    return Map.Contains(key);
  }

  /// <summary>
  /// This stub does no null, negative-index or room check before writing, unlike the SWIG map
  /// wrapper, which throws ArgumentNullException, ArgumentOutOfRangeException or ArgumentException
  /// up front; here a too-short array fails partway with IndexOutOfRangeException after the earlier
  /// slots are already filled.
  /// </summary>
  public void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex) {
    foreach (var entry in this) {
      array[arrayIndex++] = entry;
    }
  }

  public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator() {
    var entries = new List<DictionaryEntry>();
    var enumerator = Map.GetEnumerator();
    while (enumerator.MoveNext()) {
      entries.Add(enumerator.Entry);
    }
    entries.Sort((a, b) => Comparer<TKey>.Default.Compare((TKey)a.Key, (TKey)b.Key));
    foreach (var entry in entries) {
      yield return new KeyValuePair<TKey, TValue>((TKey)entry.Key, SwigValue<TValue>.Wrap(entry.Value));
    }
  }

  public bool Remove(TKey key) {
    if (!Map.Contains(key)) {
      return false;
    }
    Map.Remove(key);
    return true;
  }

  public bool Remove(KeyValuePair<TKey, TValue> item) {
    return Contains(item) && Remove(item.Key);
  }

  public bool TryGetValue(TKey key, out TValue value) {
    if (Map.Contains(key)) {
      value = SwigValue<TValue>.Wrap(Map[key]);
      return true;
    }
    value = default!;
    return false;
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}
