// Stands in for the native AVDECC controller library: IP addresses.
using System;
using System.Runtime.InteropServices;

namespace la.networkInterface {

/// <summary>
/// An IP address.
/// </summary>
public class IPAddress : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IPAddress(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IPAddress obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPAddress() {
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

  public string toString() {
    return la.native.NativeHandles.Get<System.Net.IPAddress>(swigCPtr).ToString();
  }
}

}
