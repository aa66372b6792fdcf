// Stands in for the native AVDECC controller library: a map of model nodes.
using System;

/// <summary>
/// Map of AudioMapNode nodes by descriptor index.
/// </summary>
public class AudioMapNodeMap : SwigMap<ushort, la.avdecc.controller.model.AudioMapNode> {
  internal AudioMapNodeMap(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
