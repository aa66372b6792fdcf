// Stands in for the native AVDECC controller library: a container no caller looks into.
using System;

/// <summary>
/// A native ControlNodeModelMap; callers only pass it on.
/// </summary>
public class ControlNodeModelMap : SwigObject {
  internal ControlNodeModelMap(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
