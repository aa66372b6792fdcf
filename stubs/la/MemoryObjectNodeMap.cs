// Stands in for the native AVDECC controller library: a map of model nodes.
using System;

/// <summary>
/// Map of MemoryObjectNode nodes by descriptor index.
/// </summary>
public class MemoryObjectNodeMap : SwigMap<ushort, la.avdecc.controller.model.MemoryObjectNode> {
  internal MemoryObjectNodeMap(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
