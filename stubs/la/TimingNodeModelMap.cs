// Stands in for the native AVDECC controller library: a container no caller looks into.
using System;

/// <summary>
/// A native TimingNodeModelMap; callers only pass it on.
/// </summary>
public class TimingNodeModelMap : SwigObject {
  internal TimingNodeModelMap(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
