// Stands in for the native AVDECC controller library: a set of flags.
using System;

/// <summary>
/// A set of ListenerCapability flags.
/// </summary>
public class ListenerCapabilities : SwigBitfield<la.avdecc.entity.ListenerCapability> {
  internal ListenerCapabilities(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
