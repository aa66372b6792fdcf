// Stands in for the native AVDECC controller library: a container no caller looks into.
using System;

/// <summary>
/// A native JackInputNodeMap; callers only pass it on.
/// </summary>
public class JackInputNodeMap : SwigObject {
  internal JackInputNodeMap(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
