// Stands in for the native AVDECC controller library: a container no caller looks into.
using System;

/// <summary>
/// A native MemoryObjectNodeModelMap; callers only pass it on.
/// </summary>
public class MemoryObjectNodeModelMap : SwigObject {
  internal MemoryObjectNodeModelMap(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
