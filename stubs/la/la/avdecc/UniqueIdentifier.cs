// Stands in for the native AVDECC controller library: EUI-64 identifiers.
using System;
using System.Runtime.InteropServices;

namespace la.avdecc {

/// <summary>
/// An EUI-64 identifier (entity, entity model, stream, grandmaster).
/// </summary>
public class UniqueIdentifier : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal UniqueIdentifier(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(UniqueIdentifier obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~UniqueIdentifier() {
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

  private la.native.UniqueIdentifier Native => la.native.NativeHandles.Get<la.native.UniqueIdentifier>(swigCPtr);

  /// <summary>
  /// A null identifier.
  /// </summary>
  public UniqueIdentifier() : this(la.native.NativeHandles.Own(new la.native.UniqueIdentifier()), true) {
  }

  /// <summary>
  /// A copy of <paramref name="other"/>.
  /// </summary>
  public UniqueIdentifier(UniqueIdentifier other) : this(la.native.NativeHandles.Own(new la.native.UniqueIdentifier(other.getValue())), true) {
  }

  public UniqueIdentifier(ulong value) : this(la.native.NativeHandles.Own(new la.native.UniqueIdentifier(value)), true) {
  }

  public static UniqueIdentifier getNullUniqueIdentifier() {
    return new UniqueIdentifier();
  }

  public ulong getValue() {
    return Native.Value;
  }

  /// <summary>
  /// Neither null nor uninitialized.
  /// </summary>
  public bool isValid() {
    return Native.IsValid();
  }
}

}
