// Stands in for the native AVDECC controller library: a map of model nodes.
using System;

/// <summary>
/// Map of AudioUnitNode nodes by descriptor index.
/// </summary>
public class AudioUnitNodeMap : SwigMap<ushort, la.avdecc.controller.model.AudioUnitNode> {
  internal AudioUnitNodeMap(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
