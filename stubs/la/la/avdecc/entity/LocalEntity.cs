// Stands in for the native AVDECC controller library: local entities.
using System;
using System.Runtime.InteropServices;

namespace la.avdecc.entity {

/// <summary>
/// An entity of this controller on the network, with the status codes of the commands it sends.
/// </summary>
public class LocalEntity : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal LocalEntity(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(LocalEntity obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LocalEntity() {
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

  public virtual bool enableEntityAdvertising(uint availableDuration, ushort? interfaceIndex) {
    throw la.native.NativeStore.Unsupported("LocalEntity.enableEntityAdvertising");
  }

  public virtual bool enableEntityAdvertising(uint availableDuration) {
    throw la.native.NativeStore.Unsupported("LocalEntity.enableEntityAdvertising");
  }

  public virtual void disableEntityAdvertising(ushort? interfaceIndex) {
    throw la.native.NativeStore.Unsupported("LocalEntity.disableEntityAdvertising");
  }

  public virtual void disableEntityAdvertising() {
    throw la.native.NativeStore.Unsupported("LocalEntity.disableEntityAdvertising");
  }

  public virtual bool discoverRemoteEntities() {
    throw la.native.NativeStore.Unsupported("LocalEntity.discoverRemoteEntities");
  }

  public virtual bool discoverRemoteEntity(la.avdecc.UniqueIdentifier entityID) {
    throw la.native.NativeStore.Unsupported("LocalEntity.discoverRemoteEntity");
  }

  public virtual void setAutomaticDiscoveryDelay(std.chrono.milliseconds delay) {
    throw la.native.NativeStore.Unsupported("LocalEntity.setAutomaticDiscoveryDelay");
  }

  /// <summary>
  /// Name of a status.
  /// </summary>
  public static string statusToString(AaCommandStatus status) {
    return status.ToString();
  }

  /// <summary>
  /// Name of a status.
  /// </summary>
  public static string statusToString(AemCommandStatus status) {
    return status.ToString();
  }

  /// <summary>
  /// Result of an AEM command (protocol codes; UnknownEntity and InternalError are the library's own).
  /// </summary>
  public enum AemCommandStatus {
    Success = 0,
    NotImplemented = 1,
    NoSuchDescriptor = 2,
    LockedByOther = 3,
    BadArguments = 7,
    NotSupported = 11,
    StreamIsRunning = 12,
    UnknownEntity = 998,
    InternalError = 999,
  }

  /// <summary>
  /// Result of an address access command (protocol codes; Aborted, UnknownEntity and InternalError are
  /// the library's own).
  /// </summary>
  public enum AaCommandStatus {
    Success = 0,
    NotImplemented = 1,
    AddressTooHigh = 3,
    AddressInvalid = 4,
    Aborted = 997,
    UnknownEntity = 998,
    InternalError = 999,
  }

  /// <summary>
  /// Result of a Milan vendor unique command.
  /// </summary>
  public enum MvuCommandStatus {
    NotImplemented = 1,
  }

  /// <summary>
  /// Result of an ACMP command.
  /// </summary>
  public enum ControlStatus {
    Success = 0,
    ListenerUnknownID = 1,
    TalkerUnknownID = 2,
    NotSupported = 31,
  }
}

}
