// Stands in for the native AVDECC controller library: a container no caller looks into.
using System;

/// <summary>
/// A native AudioUnitTreeMap; callers only pass it on.
/// </summary>
public class AudioUnitTreeMap : SwigObject {
  internal AudioUnitTreeMap(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
