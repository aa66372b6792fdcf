// Stands in for the native AVDECC controller library: a container no caller looks into.
using System;

/// <summary>
/// A native TimingNodeMap; callers only pass it on.
/// </summary>
public class TimingNodeMap : SwigObject {
  internal TimingNodeMap(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
