// Stands in for the native AVDECC controller library: a set of flags.
using System;

/// <summary>
/// A set of AvbInfoFlag flags.
/// </summary>
public class AvbInfoFlags : SwigBitfield<la.avdecc.entity.AvbInfoFlag> {
  internal AvbInfoFlags(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
