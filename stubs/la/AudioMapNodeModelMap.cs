// Stands in for the native AVDECC controller library: a container no caller looks into.
using System;

/// <summary>
/// A native AudioMapNodeModelMap; callers only pass it on.
/// </summary>
public class AudioMapNodeModelMap : SwigObject {
  internal AudioMapNodeModelMap(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
