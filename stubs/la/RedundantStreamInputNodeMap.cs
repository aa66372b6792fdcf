// Stands in for the native AVDECC controller library: a container no caller looks into.
using System;

/// <summary>
/// A native RedundantStreamInputNodeMap; callers only pass it on.
/// </summary>
public class RedundantStreamInputNodeMap : SwigObject {
  internal RedundantStreamInputNodeMap(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
