// Stands in for the native AVDECC controller library: a set of flags.
using System;

/// <summary>
/// A set of StreamInfoFlag flags.
/// </summary>
public class StreamInfoFlags : SwigBitfield<la.avdecc.entity.StreamInfoFlag> {
  internal StreamInfoFlags(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
