// Stands in for the native AVDECC controller library: network interfaces.
using System;
using System.Runtime.InteropServices;

namespace la.networkInterface {

/// <summary>
/// A network interface of this machine.
/// </summary>
public class Interface : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Interface(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Interface obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Interface() {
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

  private la.native.NetworkInterface Native => la.native.NativeHandles.Get<la.native.NetworkInterface>(swigCPtr);

  public string id {
    get {
      return Native.Id;
    }
  }

  public string description {
    get {
      return Native.Description;
    }
  }

  public string alias {
    get {
      return Native.Alias;
    }
  }

  public MacAddress macAddress {
    get {
      return new MacAddress(la.native.NativeHandles.Ref(Native.MacAddress), false);
    }
  }

  public IPAddressInfos ipAddressInfos {
    get {
      return new IPAddressInfos(la.native.NativeHandles.Ref(Native.IPAddresses), false);
    }
  }

  public Type type {
    get {
      return Native.Type;
    }
  }

  public bool isEnabled {
    get {
      return Native.IsEnabled;
    }
  }

  public bool isConnected {
    get {
      return Native.IsConnected;
    }
  }

  public bool isVirtual {
    get {
      return Native.IsVirtual;
    }
  }

  /// <summary>
  /// Kind of interface.
  /// </summary>
  public enum Type {
    Loopback,
    Ethernet,
    WiFi,
    AWDL,
  }
}

}
