// Stands in for the native AVDECC controller library: std::set wrappers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// A native set seen as a collection; its native form is a list without duplicates.
/// </summary>
public abstract class SwigSet<T> : SwigObject, ICollection<T> {
  internal SwigSet(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }

  private IList List => (IList)NativeObject;

  public int Count => List.Count;

  public bool IsReadOnly => false;

  public void Add(T item) {
    var native = SwigValue<T>.Unwrap(item);
    if (!List.Contains(native)) {
      List.Add(native);
    }
  }

  public void Clear() {
    List.Clear();
  }

  public bool Contains(T item) {
    return List.Contains(SwigValue<T>.Unwrap(item));
  }

  public void CopyTo(T[] array, int arrayIndex) {
    foreach (var item in this) {
      array[arrayIndex++] = item;
    }
  }

  public bool Remove(T item) {
    var native = SwigValue<T>.Unwrap(item);
    if (!List.Contains(native)) {
      return false;
    }
    List.Remove(native);
    return true;
  }

  public IEnumerator<T> GetEnumerator() {
    var items = List.Cast<object?>().ToList();
    foreach (var item in items) {
      yield return SwigValue<T>.Wrap(item);
    }
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}
