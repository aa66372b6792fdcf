// Stands in for the native AVDECC controller library: a container no caller looks into.
using System;

/// <summary>
/// A native JackTreeMap; callers only pass it on.
/// </summary>
public class JackTreeMap : SwigObject {
  internal JackTreeMap(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
