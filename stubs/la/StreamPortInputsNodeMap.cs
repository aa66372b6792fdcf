// Stands in for the native AVDECC controller library: a map of model nodes.
using System;

/// <summary>
/// Map of StreamPortInputNode nodes by descriptor index.
/// </summary>
public class StreamPortInputsNodeMap : SwigMap<ushort, la.avdecc.controller.model.StreamPortInputNode> {
  internal StreamPortInputsNodeMap(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
