// Stands in for the native AVDECC controller library: a container no caller looks into.
using System;

/// <summary>
/// A native DescriptorCountMap; callers only pass it on.
/// </summary>
public class DescriptorCountMap : SwigObject {
  internal DescriptorCountMap(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
