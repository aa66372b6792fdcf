// Stands in for the native AVDECC controller library: a map of model nodes.
using System;

/// <summary>
/// Map of AvbInterfaceNode nodes by descriptor index.
/// </summary>
public class AvbInterfaceNodeMap : SwigMap<ushort, la.avdecc.controller.model.AvbInterfaceNode> {
  internal AvbInterfaceNodeMap(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
