// Stands in for the native AVDECC controller library: a set of flags.
using System;

/// <summary>
/// A set of PtpPortFlag flags.
/// </summary>
public class PtpPortFlags : SwigBitfield<la.avdecc.entity.PtpPortFlag> {
  internal PtpPortFlags(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
