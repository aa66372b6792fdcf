// Stands in for the native AVDECC controller library: an object callers only pass on.
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Opaque native pointer to address access TLVs.
/// </summary>
public class SWIGTYPE_p_la__avdecc__entity__addressAccess__Tlvs : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SWIGTYPE_p_la__avdecc__entity__addressAccess__Tlvs(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_la__avdecc__entity__addressAccess__Tlvs obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SWIGTYPE_p_la__avdecc__entity__addressAccess__Tlvs() {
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
}
