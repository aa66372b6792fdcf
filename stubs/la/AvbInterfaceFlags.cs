// Stands in for the native AVDECC controller library: a set of flags.
using System;

/// <summary>
/// A set of AvbInterfaceFlag flags.
/// </summary>
public class AvbInterfaceFlags : SwigBitfield<la.avdecc.entity.AvbInterfaceFlag> {
  internal AvbInterfaceFlags(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
