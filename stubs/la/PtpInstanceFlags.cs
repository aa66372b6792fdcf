// Stands in for the native AVDECC controller library: a set of flags.
using System;

/// <summary>
/// A set of PtpInstanceFlag flags.
/// </summary>
public class PtpInstanceFlags : SwigBitfield<la.avdecc.entity.PtpInstanceFlag> {
  internal PtpInstanceFlags(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
