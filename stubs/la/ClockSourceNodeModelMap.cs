// Stands in for the native AVDECC controller library: a container no caller looks into.
using System;

/// <summary>
/// A native ClockSourceNodeModelMap; callers only pass it on.
/// </summary>
public class ClockSourceNodeModelMap : SwigObject {
  internal ClockSourceNodeModelMap(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
