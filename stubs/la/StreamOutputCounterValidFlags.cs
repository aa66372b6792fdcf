// Stands in for the native AVDECC controller library: a set of flags.
using System;

/// <summary>
/// A set of StreamOutputCounterValidFlag flags.
/// </summary>
public class StreamOutputCounterValidFlags : SwigBitfield<la.avdecc.entity.StreamOutputCounterValidFlag> {
  internal StreamOutputCounterValidFlags(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }

  /// <summary>
  /// An empty, owned a set of flags.
  /// </summary>
  public StreamOutputCounterValidFlags() : this(la.native.NativeHandles.Own(new la.native.Bitfield()), true) {
  }
}
