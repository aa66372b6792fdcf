// Stands in for the native AVDECC controller library: interface addresses.
using System;
using System.Runtime.InteropServices;

namespace la.networkInterface {

/// <summary>
/// One address of a network interface.
/// </summary>
public class IPAddressInfo : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IPAddressInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IPAddressInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPAddressInfo() {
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

  public IPAddress address {
    get {
      return new IPAddress(swigCPtr.Handle, false);
    }
  }
}

}
