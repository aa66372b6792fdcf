// Stands in for the native AVDECC controller library: sets of descriptor indexes.
using System;

/// <summary>
/// A set of descriptor indexes.
/// </summary>
public class DescriptorIndexSet : SwigSet<ushort> {
  internal DescriptorIndexSet(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
