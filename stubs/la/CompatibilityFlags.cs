// Stands in for the native AVDECC controller library: a set of flags.
using System;

/// <summary>
/// A set of CompatibilityFlag flags.
/// </summary>
public class CompatibilityFlags : SwigBitfield<la.avdecc.controller.ControlledEntity.CompatibilityFlag> {
  internal CompatibilityFlags(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
