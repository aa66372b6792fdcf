// Stands in for the native AVDECC controller library: a set of flags.
using System;

/// <summary>
/// A set of ClockSourceFlag flags.
/// </summary>
public class ClockSourceFlags : SwigBitfield<la.avdecc.entity.ClockSourceFlag> {
  internal ClockSourceFlags(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
