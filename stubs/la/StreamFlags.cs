// Stands in for the native AVDECC controller library: a set of flags.
using System;

/// <summary>
/// A set of StreamFlag flags.
/// </summary>
public class StreamFlags : SwigBitfield<la.avdecc.entity.StreamFlag> {
  internal StreamFlags(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
