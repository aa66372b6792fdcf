// Stands in for the native AVDECC controller library: optional values.
using System;
using System.Runtime.InteropServices;

/// <summary>
/// An optional AS path.
/// </summary>
internal class OptAsPath : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal OptAsPath(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OptAsPath obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OptAsPath() {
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
  public OptAsPath() : this(la.native.NativeHandles.Own(new la.native.Optional()), true) {
  }

  /// <summary>
  /// An optional holding <paramref name="value"/>.
  /// </summary>
  public OptAsPath(la.avdecc.entity.model.AsPath value) : this(la.native.NativeHandles.Own(new la.native.Optional(la.avdecc.entity.model.AsPath.getCPtr(value).Handle == IntPtr.Zero ? null : la.native.NativeHandles.Get(la.avdecc.entity.model.AsPath.getCPtr(value).Handle))), true) {
  }

  public bool has_value() {
    return la.native.Optional.Of(swigCPtr).HasValue;
  }

  /// <summary>
  /// The value, borrowed from the optional.
  /// </summary>
  public la.avdecc.entity.model.AsPath value() {
    return new la.avdecc.entity.model.AsPath(la.native.NativeHandles.Ref(la.native.Optional.Of(swigCPtr).Value), false);
  }
}
