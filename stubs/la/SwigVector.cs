// Stands in for the native AVDECC controller library: std::vector and std::array wrappers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// A native vector (or fixed array) seen as a list.
/// </summary>
public abstract class SwigVector<T> : SwigObject, IList<T> {
  internal SwigVector(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }

  private IList List => (IList)NativeObject;

  public T this[int index] {
    get => SwigValue<T>.Wrap(List[index]);
    set => List[index] = SwigValue<T>.Unwrap(value);
  }

  public int Count => List.Count;

  public bool IsReadOnly => false;

  public void Add(T item) {
    List.Add(SwigValue<T>.Unwrap(item));
  }

  /// <summary>
  /// Appends every item.
  /// </summary>
  public void AddRange(IEnumerable<T> items) {
    foreach (var item in items) {
      Add(item);
    }
  }

  public void Clear() {
    List.Clear();
  }

  public bool Contains(T item) {
    return List.Contains(SwigValue<T>.Unwrap(item));
  }

  /// <summary>
  /// Unlike the SWIG vector wrapper, this stub runs no null, index or room check first, so a
  /// too-short array throws IndexOutOfRangeException only after filling the slots that fit.
  /// </summary>
  public void CopyTo(T[] array, int arrayIndex) {
    foreach (var item in this) {
      array[arrayIndex++] = item;
    }
  }

  public IEnumerator<T> GetEnumerator() {
    var items = List.Cast<object?>().ToList();
    foreach (var item in items) {
      yield return SwigValue<T>.Wrap(item);
    }
  }

  public int IndexOf(T item) {
    return List.IndexOf(SwigValue<T>.Unwrap(item));
  }

  public void Insert(int index, T item) {
    List.Insert(index, SwigValue<T>.Unwrap(item));
  }

  public bool Remove(T item) {
    var index = IndexOf(item);
    if (index < 0) {
      return false;
    }
    List.RemoveAt(index);
    return true;
  }

  public void RemoveAt(int index) {
    List.RemoveAt(index);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}
