// Stands in for the native AVDECC controller library: this machine's network interfaces.
using System;
using System.Runtime.InteropServices;

namespace la.networkInterface {

/// <summary>
/// Watches this machine's network interfaces for observers.
/// </summary>
public static class NetworkInterfaceHelper {
  /// <summary>
  /// Adds an observer; it is told about every current interface at once, then about changes.
  /// </summary>
  public static void registerObserver(Observer observer) {
    la.native.NetworkInterfaces.Register(observer);
  }

  public static void unregisterObserver(Observer observer) {
    la.native.NetworkInterfaces.Unregister(observer);
  }

  /// <summary>
  /// Told about network interfaces. Every callback does nothing unless overridden.
  /// </summary>
  public class Observer : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Observer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Observer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Observer() {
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

    public Observer() : this(IntPtr.Zero, false) {
      swigCPtr = new HandleRef(this, la.native.NativeHandles.Ref(this));
    }

    public virtual void onInterfaceAdded(Interface intfc) {
    }

    public virtual void onInterfaceRemoved(Interface intfc) {
    }

    public virtual void onInterfaceEnabledStateChanged(Interface intfc, bool isEnabled) {
    }

    public virtual void onInterfaceConnectedStateChanged(Interface intfc, bool isConnected) {
    }

    public virtual void onInterfaceAliasChanged(Interface intfc, string alias) {
    }

    public virtual void onInterfaceIPAddressInfosChanged(Interface intfc, IPAddressInfos ipAddressInfos) {
    }
  }
}

}
