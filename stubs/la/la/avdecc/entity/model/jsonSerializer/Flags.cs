// Stands in for the native AVDECC controller library: serializer flags.
using System;

namespace la.avdecc.entity.model.jsonSerializer {

/// <summary>
/// What a network state file holds and how it is written.
/// </summary>
public class Flags : SwigBitfield<Flag> {
  internal Flags(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }

  /// <summary>
  /// An empty, owned serializer flags.
  /// </summary>
  public Flags() : this(la.native.NativeHandles.Own(new la.native.Bitfield()), true) {
  }
}

}
