// Stands in for the native AVDECC controller library: a container no caller looks into.
using System;

/// <summary>
/// A native StringNodeMap; callers only pass it on.
/// </summary>
public class StringNodeMap : SwigObject {
  internal StringNodeMap(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
