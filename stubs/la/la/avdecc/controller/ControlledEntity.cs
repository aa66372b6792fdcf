// Stands in for the native AVDECC controller library: an entity as the controller knows it.
using System;
using System.Runtime.InteropServices;

namespace la.avdecc.controller {

/// <summary>
/// An entity the controller knows. Lookups of missing nodes throw ControlledEntityException.
/// </summary>
public class ControlledEntity : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ControlledEntity(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ControlledEntity obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ControlledEntity() {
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
          // Where a SWIG-generated Dispose would call the library's native delete function, this
          // stub only passes the handle to la.native.NativeHandles.Free. Wrappers built with
          // cMemoryOwn false, as the node, entity and diagnostics getters here build them, never
          // reach this call.
          la.native.NativeHandles.Free(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  private la.native.ControlledEntity Native => la.native.NativeHandles.Get<la.native.ControlledEntity>(swigCPtr);

  public bool isVirtual() {
    return Native.IsVirtual;
  }

  public bool isIdentifying() {
    return Native.IsIdentifying;
  }

  public CompatibilityFlags getCompatibilityFlags() {
    return new CompatibilityFlags(la.native.NativeHandles.Ref(Native.CompatibilityFlags), false);
  }

  public la.avdecc.controller.model.LockState getLockState() {
    return Native.LockState;
  }

  public la.avdecc.UniqueIdentifier getLockingControllerID() {
    return new la.avdecc.UniqueIdentifier(Native.LockingControllerID.Value);
  }

  public la.avdecc.entity.Entity getEntity() {
    return new la.avdecc.entity.Entity(la.native.NativeHandles.Ref(Native.Entity), false);
  }

  /// <summary>
  /// Null for an entity that is not Milan.
  /// </summary>
  public la.avdecc.entity.model.MilanInfo getMilanInfo() {
    var milanInfo = Native.MilanInfo;
    return milanInfo == null ? null : new la.avdecc.entity.model.MilanInfo(la.native.NativeHandles.Ref(milanInfo), false);
  }

  public ushort getCurrentConfigurationIndex() {
    return Native.GetCurrentConfigurationIndex();
  }

  public la.avdecc.controller.model.EntityNode getEntityNode() {
    return new la.avdecc.controller.model.EntityNode(la.native.NativeHandles.Ref(Native.EntityNode), false);
  }

  public la.avdecc.controller.model.ConfigurationNode getCurrentConfigurationNode() {
    return new la.avdecc.controller.model.ConfigurationNode(la.native.NativeHandles.Ref(Native.GetCurrentConfigurationNode()), false);
  }

  public la.avdecc.controller.model.StreamInputNode getStreamInputNode(ushort configurationIndex, ushort streamIndex) {
    return new la.avdecc.controller.model.StreamInputNode(la.native.NativeHandles.Ref(Native.GetStreamInputNode(configurationIndex, streamIndex)), false);
  }

  public la.avdecc.controller.model.StreamOutputNode getStreamOutputNode(ushort configurationIndex, ushort streamIndex) {
    return new la.avdecc.controller.model.StreamOutputNode(la.native.NativeHandles.Ref(Native.GetStreamOutputNode(configurationIndex, streamIndex)), false);
  }

  public la.avdecc.controller.model.ClockSourceNode getClockSourceNode(ushort configurationIndex, ushort clockSourceIndex) {
    return new la.avdecc.controller.model.ClockSourceNode(la.native.NativeHandles.Ref(Native.GetClockSourceNode(configurationIndex, clockSourceIndex)), false);
  }

  public la.avdecc.controller.model.ClockDomainNode getClockDomainNode(ushort configurationIndex, ushort clockDomainIndex) {
    return new la.avdecc.controller.model.ClockDomainNode(la.native.NativeHandles.Ref(Native.GetClockDomainNode(configurationIndex, clockDomainIndex)), false);
  }

  public la.avdecc.controller.model.StreamPortNode getStreamPortInputNode(ushort configurationIndex, ushort streamPortIndex) {
    return new la.avdecc.controller.model.StreamPortNode(la.native.NativeHandles.Ref(Native.GetStreamPortInputNode(configurationIndex, streamPortIndex)), false);
  }

  public la.avdecc.controller.model.StreamPortNode getStreamPortOutputNode(ushort configurationIndex, ushort streamPortIndex) {
    return new la.avdecc.controller.model.StreamPortNode(la.native.NativeHandles.Ref(Native.GetStreamPortOutputNode(configurationIndex, streamPortIndex)), false);
  }

  /// <summary>
  /// A copy of the current mappings of an input stream port.
  /// </summary>
  public AudioMappingVector getStreamPortInputNonRedundantAudioMappings(ushort streamPortIndex) {
    return new AudioMappingVector(la.native.NativeHandles.Own(new System.Collections.Generic.List<la.native.AudioMapping>(Native.GetStreamPortInputAudioMappings(streamPortIndex))), true);
  }

  /// <summary>
  /// A copy of the current mappings of an output stream port.
  /// </summary>
  public AudioMappingVector getStreamPortOutputNonRedundantAudioMappings(ushort streamPortIndex) {
    return new AudioMappingVector(la.native.NativeHandles.Own(new System.Collections.Generic.List<la.native.AudioMapping>(Native.GetStreamPortOutputAudioMappings(streamPortIndex))), true);
  }

  /// <summary>
  /// The string a reference points to, in the current configuration.
  /// </summary>
  public la.avdecc.entity.model.AvdeccFixedString getLocalizedString(la.avdecc.entity.model.LocalizedStringReference stringReference) {
    return getLocalizedString(getCurrentConfigurationIndex(), stringReference);
  }

  public la.avdecc.entity.model.AvdeccFixedString getLocalizedString(ushort configurationIndex, la.avdecc.entity.model.LocalizedStringReference stringReference) {
    var reference = la.native.NativeHandles.Get<la.native.LocalizedStringReference>(la.avdecc.entity.model.LocalizedStringReference.getCPtr(stringReference));
    return new la.avdecc.entity.model.AvdeccFixedString(la.native.NativeHandles.Ref(Native.GetLocalizedString(configurationIndex, reference)), false);
  }

  public ulong getAecpRetryCounter() {
    return Native.AecpRetryCounter;
  }

  public ulong getAecpTimeoutCounter() {
    return Native.AecpTimeoutCounter;
  }

  public Diagnostics getDiagnostics() {
    return new Diagnostics(la.native.NativeHandles.Ref(Native.Diagnostics), false);
  }

  /// <summary>
  /// How an entity is compatible with the standards, as flags.
  /// </summary>
  public enum CompatibilityFlag : uint {
    Milan = 1u << 0,
    Misbehaving = 1u << 1,
  }

  /// <summary>
  /// Link state of an AVB interface.
  /// </summary>
  public enum InterfaceLinkStatus {
  }

  /// <summary>
  /// Diagnostics the controller keeps for an entity.
  /// </summary>
  public class Diagnostics : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Diagnostics(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Diagnostics obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Diagnostics() {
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

  private la.native.Diagnostics Native => la.native.NativeHandles.Get<la.native.Diagnostics>(swigCPtr);

    public bool redundancyWarning {
      get {
        return Native.RedundancyWarning;
      }
    }

    /// <summary>
    /// Stream inputs whose latency is too high.
    /// </summary>
    public DescriptorIndexSet streamInputOverLatency {
      get {
        return new DescriptorIndexSet(la.native.NativeHandles.Ref(Native.StreamInputOverLatency), false);
      }
    }
  }
}

}
