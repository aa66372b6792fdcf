// Stands in for the native AVDECC controller library: a vector of descriptor indexes.
using System;

/// <summary>
/// A list of descriptor indexes.
/// </summary>
public class DescriptorVector : SwigVector<ushort> {
  internal DescriptorVector(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
