// Stands in for the native AVDECC controller library: the counters array of a descriptor.
using System;

/// <summary>
/// The 32 counters of a descriptor.
/// </summary>
public class DescriptorCounterArray : SwigVector<uint> {
  internal DescriptorCounterArray(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }

  /// <summary>
  /// An empty, owned the counters array of a descriptor.
  /// </summary>
  public DescriptorCounterArray() : this(la.native.NativeHandles.Own(new uint[32]), true) {
  }
}
