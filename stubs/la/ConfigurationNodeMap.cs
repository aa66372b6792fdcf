// Stands in for the native AVDECC controller library: a map of model nodes.
using System;

/// <summary>
/// Map of ConfigurationNode nodes by descriptor index.
/// </summary>
public class ConfigurationNodeMap : SwigMap<ushort, la.avdecc.controller.model.ConfigurationNode> {
  internal ConfigurationNodeMap(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
