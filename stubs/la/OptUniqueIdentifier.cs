// Stands in for the native AVDECC controller library: optional values.
using System;
using System.Runtime.InteropServices;

/// <summary>
/// An optional identifier.
/// </summary>
internal class OptUniqueIdentifier : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal OptUniqueIdentifier(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OptUniqueIdentifier obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OptUniqueIdentifier() {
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
  public OptUniqueIdentifier() : this(la.native.NativeHandles.Own(new la.native.Optional()), true) {
  }

  /// <summary>
  /// An optional holding <paramref name="value"/>.
  /// </summary>
  public OptUniqueIdentifier(la.avdecc.UniqueIdentifier value) : this(la.native.NativeHandles.Own(new la.native.Optional(la.avdecc.UniqueIdentifier.getCPtr(value).Handle == IntPtr.Zero ? null : la.native.NativeHandles.Get(la.avdecc.UniqueIdentifier.getCPtr(value).Handle))), true) {
  }

  public bool has_value() {
    return la.native.Optional.Of(swigCPtr).HasValue;
  }

  /// <summary>
  /// The value, borrowed from the optional.
  /// </summary>
  public la.avdecc.UniqueIdentifier value() {
    return new la.avdecc.UniqueIdentifier(la.native.NativeHandles.Ref(la.native.Optional.Of(swigCPtr).Value), false);
  }
}
