// Stands in for the native AVDECC controller library: a map of model nodes.
using System;

/// <summary>
/// Map of ClockDomainNode nodes by descriptor index.
/// </summary>
public class ClockDomainNodeMap : SwigMap<ushort, la.avdecc.controller.model.ClockDomainNode> {
  internal ClockDomainNodeMap(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
