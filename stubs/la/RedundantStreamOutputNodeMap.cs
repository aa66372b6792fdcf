// Stands in for the native AVDECC controller library: a container no caller looks into.
using System;

/// <summary>
/// A native RedundantStreamOutputNodeMap; callers only pass it on.
/// </summary>
public class RedundantStreamOutputNodeMap : SwigObject {
  internal RedundantStreamOutputNodeMap(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
