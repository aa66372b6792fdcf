// Stands in for the native AVDECC controller library: a set of flags.
using System;

/// <summary>
/// A set of TalkerCapability flags.
/// </summary>
public class TalkerCapabilities : SwigBitfield<la.avdecc.entity.TalkerCapability> {
  internal TalkerCapabilities(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
