// Stands in for the native AVDECC controller library: enum bitfield wrappers.
using System;

/// <summary>
/// A native set of flags of one enum.
/// </summary>
public abstract class SwigBitfield<TFlag> : SwigObject where TFlag : struct, Enum {
  internal SwigBitfield(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }

  private la.native.Bitfield Bits => (la.native.Bitfield)NativeObject;

  /// <summary>
  /// Whether the flag is set.
  /// </summary>
  public bool test(TFlag flag) {
    return (Bits.Value & Convert.ToUInt32(flag)) != 0;
  }

  /// <summary>
  /// Sets the flag.
  /// </summary>
  public void set(TFlag flag) {
    Bits.Value |= Convert.ToUInt32(flag);
  }
}
