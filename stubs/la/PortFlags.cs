// Stands in for the native AVDECC controller library: a set of flags.
using System;

/// <summary>
/// A set of PortFlag flags.
/// </summary>
public class PortFlags : SwigBitfield<la.avdecc.entity.PortFlag> {
  internal PortFlags(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
