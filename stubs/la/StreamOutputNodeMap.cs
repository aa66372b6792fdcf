// Stands in for the native AVDECC controller library: a map of model nodes.
using System;

/// <summary>
/// Map of StreamOutputNode nodes by descriptor index.
/// </summary>
public class StreamOutputNodeMap : SwigMap<ushort, la.avdecc.controller.model.StreamOutputNode> {
  internal StreamOutputNodeMap(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
