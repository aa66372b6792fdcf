// Stands in for the native AVDECC controller library: a set of flags.
using System;

/// <summary>
/// A set of ConnectionFlag flags.
/// </summary>
public class ConnectionFlags : SwigBitfield<la.avdecc.entity.ConnectionFlag> {
  internal ConnectionFlags(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }

  /// <summary>
  /// An empty, owned a set of flags.
  /// </summary>
  public ConnectionFlags() : this(la.native.NativeHandles.Own(new la.native.Bitfield()), true) {
  }
}
