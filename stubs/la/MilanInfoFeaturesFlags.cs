// Stands in for the native AVDECC controller library: a set of flags.
using System;

/// <summary>
/// A set of MilanInfoFeaturesFlag flags.
/// </summary>
public class MilanInfoFeaturesFlags : SwigBitfield<la.avdecc.entity.MilanInfoFeaturesFlag> {
  internal MilanInfoFeaturesFlags(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
