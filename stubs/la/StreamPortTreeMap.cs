// Stands in for the native AVDECC controller library: a container no caller looks into.
using System;

/// <summary>
/// A native StreamPortTreeMap; callers only pass it on.
/// </summary>
public class StreamPortTreeMap : SwigObject {
  internal StreamPortTreeMap(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
