// Stands in for the native AVDECC controller library: a container no caller looks into.
using System;

/// <summary>
/// A native StreamOutputNodeModelMap; callers only pass it on.
/// </summary>
public class StreamOutputNodeModelMap : SwigObject {
  internal StreamOutputNodeModelMap(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
