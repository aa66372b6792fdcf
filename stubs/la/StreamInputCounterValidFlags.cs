// Stands in for the native AVDECC controller library: a set of flags.
using System;

/// <summary>
/// A set of StreamInputCounterValidFlag flags.
/// </summary>
public class StreamInputCounterValidFlags : SwigBitfield<la.avdecc.entity.StreamInputCounterValidFlag> {
  internal StreamInputCounterValidFlags(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }

  /// <summary>
  /// An empty, owned a set of flags.
  /// </summary>
  public StreamInputCounterValidFlags() : this(la.native.NativeHandles.Own(new la.native.Bitfield()), true) {
  }
}
