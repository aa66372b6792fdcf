// Stands in for the native AVDECC controller library: a container no caller looks into.
using System;

/// <summary>
/// A native JackOutputNodeMap; callers only pass it on.
/// </summary>
public class JackOutputNodeMap : SwigObject {
  internal JackOutputNodeMap(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
