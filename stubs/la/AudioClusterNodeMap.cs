// Stands in for the native AVDECC controller library: a map of model nodes.
using System;

/// <summary>
/// Map of AudioClusterNode nodes by descriptor index.
/// </summary>
public class AudioClusterNodeMap : SwigMap<ushort, la.avdecc.controller.model.AudioClusterNode> {
  internal AudioClusterNodeMap(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
