// Stands in for the native AVDECC controller library: a container no caller looks into.
using System;

/// <summary>
/// A native AvbInterfaceNodeModelMap; callers only pass it on.
/// </summary>
public class AvbInterfaceNodeModelMap : SwigObject {
  internal AvbInterfaceNodeModelMap(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
