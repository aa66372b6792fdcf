// Stands in for the native AVDECC controller library: a set of flags.
using System;

/// <summary>
/// A set of EntityCounterValidFlag flags.
/// </summary>
public class EntityCounterValidFlags : SwigBitfield<la.avdecc.entity.EntityCounterValidFlag> {
  internal EntityCounterValidFlags(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }

  /// <summary>
  /// An empty, owned a set of flags.
  /// </summary>
  public EntityCounterValidFlags() : this(la.native.NativeHandles.Own(new la.native.Bitfield()), true) {
  }
}
