// Stands in for the native AVDECC controller library: a container no caller looks into.
using System;

/// <summary>
/// A native StringsNodeModelMap; callers only pass it on.
/// </summary>
public class StringsNodeModelMap : SwigObject {
  internal StringsNodeModelMap(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
