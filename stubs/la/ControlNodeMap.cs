// Stands in for the native AVDECC controller library: a container no caller looks into.
using System;

/// <summary>
/// A native ControlNodeMap; callers only pass it on.
/// </summary>
public class ControlNodeMap : SwigObject {
  internal ControlNodeMap(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
