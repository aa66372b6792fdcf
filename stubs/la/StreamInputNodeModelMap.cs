// Stands in for the native AVDECC controller library: a container no caller looks into.
using System;

/// <summary>
/// A native StreamInputNodeModelMap; callers only pass it on.
/// </summary>
public class StreamInputNodeModelMap : SwigObject {
  internal StreamInputNodeModelMap(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
