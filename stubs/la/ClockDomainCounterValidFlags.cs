// Stands in for the native AVDECC controller library: a set of flags.
using System;

/// <summary>
/// A set of ClockDomainCounterValidFlag flags.
/// </summary>
public class ClockDomainCounterValidFlags : SwigBitfield<la.avdecc.entity.ClockDomainCounterValidFlag> {
  internal ClockDomainCounterValidFlags(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }

  /// <summary>
  /// An empty, owned a set of flags.
  /// </summary>
  public ClockDomainCounterValidFlags() : this(la.native.NativeHandles.Own(new la.native.Bitfield()), true) {
  }
}
