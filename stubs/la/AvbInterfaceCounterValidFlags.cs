// Stands in for the native AVDECC controller library: a set of flags.
using System;

/// <summary>
/// A set of AvbInterfaceCounterValidFlag flags.
/// </summary>
public class AvbInterfaceCounterValidFlags : SwigBitfield<la.avdecc.entity.AvbInterfaceCounterValidFlag> {
  internal AvbInterfaceCounterValidFlags(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }

  /// <summary>
  /// An empty, owned a set of flags.
  /// </summary>
  public AvbInterfaceCounterValidFlags() : this(la.native.NativeHandles.Own(new la.native.Bitfield()), true) {
  }
}
