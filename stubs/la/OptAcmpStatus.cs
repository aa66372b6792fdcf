// Stands in for the native AVDECC controller library: optional values.
using System;
using System.Runtime.InteropServices;

/// <summary>
/// An optional ACMP status.
/// </summary>
internal class OptAcmpStatus : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal OptAcmpStatus(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OptAcmpStatus obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OptAcmpStatus() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          la.native.NativeHandles.Free(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// An empty optional.
  /// </summary>
  public OptAcmpStatus() : this(la.native.NativeHandles.Own(new la.native.Optional()), true) {
  }

  /// <summary>
  /// An optional holding <paramref name="value"/>.
  /// </summary>
  public OptAcmpStatus(la.avdecc.protocol.AcmpStatus value) : this(la.native.NativeHandles.Own(new la.native.Optional(la.avdecc.protocol.AcmpStatus.getCPtr(value).Handle == IntPtr.Zero ? null : la.native.NativeHandles.Get(la.avdecc.protocol.AcmpStatus.getCPtr(value).Handle))), true) {
  }

  public bool has_value() {
    return la.native.Optional.Of(swigCPtr).HasValue;
  }

  /// <summary>
  /// The value, borrowed from the optional.
  /// </summary>
  public la.avdecc.protocol.AcmpStatus value() {
    return new la.avdecc.protocol.AcmpStatus(la.native.NativeHandles.Ref(la.native.Optional.Of(swigCPtr).Value), false);
  }
}
