// Stands in for the native AVDECC controller library: a map of model nodes.
using System;

/// <summary>
/// Map of StreamInputNode nodes by descriptor index.
/// </summary>
public class StreamInputNodeMap : SwigMap<ushort, la.avdecc.controller.model.StreamInputNode> {
  internal StreamInputNodeMap(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
