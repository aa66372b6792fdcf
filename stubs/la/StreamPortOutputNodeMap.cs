// Stands in for the native AVDECC controller library: a map of model nodes.
using System;

/// <summary>
/// Map of StreamPortOutputNode nodes by descriptor index.
/// </summary>
public class StreamPortOutputNodeMap : SwigMap<ushort, la.avdecc.controller.model.StreamPortOutputNode> {
  internal StreamPortOutputNodeMap(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
