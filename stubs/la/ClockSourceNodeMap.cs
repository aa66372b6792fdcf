// Stands in for the native AVDECC controller library: a map of model nodes.
using System;

/// <summary>
/// Map of ClockSourceNode nodes by descriptor index.
/// </summary>
public class ClockSourceNodeMap : SwigMap<ushort, la.avdecc.controller.model.ClockSourceNode> {
  internal ClockSourceNodeMap(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
