// Stands in for the native AVDECC controller library: ACMP status codes.
using System;
using System.Runtime.InteropServices;

namespace la.avdecc.protocol {

/// <summary>
/// An ACMP status code.
/// </summary>
public class AcmpStatus : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal AcmpStatus(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AcmpStatus obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AcmpStatus() {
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

  private la.native.AcmpStatus Native => la.native.NativeHandles.Get<la.native.AcmpStatus>(swigCPtr);

  public byte getValue() {
    return Native.Value;
  }

  /// <summary>
  /// Name of the status.
  /// </summary>
  public string toString() {
    return Native.Value switch {
      0 => "Success",
      1 => "Listener Unknown ID",
      2 => "Talker Unknown ID",
      3 => "Talker Dest MAC Fail",
      4 => "Talker No Stream Index",
      5 => "Talker No Bandwidth",
      6 => "Talker Exclusive",
      7 => "Listener Talker Timeout",
      8 => "Listener Exclusive",
      9 => "State Unavailable",
      10 => "Not Connected",
      11 => "No Such Connection",
      12 => "Could Not Send Message",
      13 => "Talker Misbehaving",
      14 => "Listener Misbehaving",
      16 => "Controller Not Authorized",
      17 => "Incompatible Request",
      31 => "Not Supported",
      _ => "Unknown Status",
    };
  }
}

}
