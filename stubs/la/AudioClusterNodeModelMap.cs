// Stands in for the native AVDECC controller library: a container no caller looks into.
using System;

/// <summary>
/// A native AudioClusterNodeModelMap; callers only pass it on.
/// </summary>
public class AudioClusterNodeModelMap : SwigObject {
  internal AudioClusterNodeModelMap(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
