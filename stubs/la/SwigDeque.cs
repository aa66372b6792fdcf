// Stands in for the native AVDECC controller library: std::deque wrappers.
using System;

/// <summary>
/// A native deque seen as a list, with access to its last element.
/// </summary>
public abstract class SwigDeque<T> : SwigVector<T> {
  internal SwigDeque(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }

  /// <summary>
  /// The last element.
  /// </summary>
  public T back() {
    return this[Count - 1];
  }
}
