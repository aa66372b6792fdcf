namespace la.avdecc.entity.model {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Struct of Stream Port Descriptor Entity Models.<br />
/// See IEEE 1722.1-2021 Table 7.134 - STREAM_PORT descriptor
/// </summary>
public class StreamPortDescriptor : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal StreamPortDescriptor(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle, so the native side receives a null pointer instead of
  /// this code throwing.
  /// </summary>
  internal static HandleRef getCPtr(StreamPortDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Releasing a borrowed wrapper throws, because the caller would then free memory that another
  /// object still owns.
  /// </summary>
  internal static HandleRef swigRelease(StreamPortDescriptor obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~StreamPortDescriptor() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock and the zero-handle test make a second Dispose do nothing. The same holds for a
    // finalizer that runs after an explicit Dispose.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete so that a re-entrant Dispose cannot free the
          // same native object twice.
          swigCMemOwn = false;
          avdeccEntityModelPINVOKE.delete_la_avdecc_entity_model_StreamPortDescriptor(swigCPtr);
        }
        // Borrowed wrappers drop their pointer here too, but their native memory is left to its
        // owner.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ushort clockDomainIndex {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_StreamPortDescriptor_clockDomainIndex_set(swigCPtr, value);
    } 
    get {
      return avdeccEntityModelPINVOKE.la_avdecc_entity_model_StreamPortDescriptor_clockDomainIndex_get(swigCPtr);
    } 
  }

  public PortFlags portFlags {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_StreamPortDescriptor_portFlags_set(swigCPtr, PortFlags.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccEntityModelPINVOKE.la_avdecc_entity_model_StreamPortDescriptor_portFlags_get(swigCPtr);
      // The flags wrapper is not an owner. It should not outlive this descriptor.
      return (cPtr == IntPtr.Zero) ? null : new PortFlags(cPtr, false);
    } 
  }

  /// <summary>
  /// How many controls does this STREAM_PORT have.
  /// </summary>
  public ushort numberOfControls {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_StreamPortDescriptor_numberOfControls_set(swigCPtr, value);
    } 
    get {
      return avdeccEntityModelPINVOKE.la_avdecc_entity_model_StreamPortDescriptor_numberOfControls_get(swigCPtr);
    } 
  }

  /// <summary>
  /// The index of the first control belonging to this STREAM_PORT.
  /// </summary>
  public ushort baseControl {
    // This port's controls run from baseControl to baseControl + numberOfControls - 1. For
    // example, a base of 4 and a count of 3 gives controls 4, 5 and 6. Both values are ushort, so
    // each stays within 0 to 65535.
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_StreamPortDescriptor_baseControl_set(swigCPtr, value);
    } 
    get {
      return avdeccEntityModelPINVOKE.la_avdecc_entity_model_StreamPortDescriptor_baseControl_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Number of AUDIO_CLUSTER descriptors that this STREAM_PORT probably has. Use getDynamicModel().dynamicAudioMap for the actual list of connected clusters. Will be 0 for TSN streams which do not have audio mapped.
  /// </summary>
  public ushort numberOfClusters {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_StreamPortDescriptor_numberOfClusters_set(swigCPtr, value);
    } 
    get {
      return avdeccEntityModelPINVOKE.la_avdecc_entity_model_StreamPortDescriptor_numberOfClusters_get(swigCPtr);
    } 
  }

  /// <summary>
  /// The index of the first AUDIO_CLUSTER belonging to this STREAM_PORT. Will be 0 for TSN streams which do not have audio mapped.
  /// </summary>
  public ushort baseCluster {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_StreamPortDescriptor_baseCluster_set(swigCPtr, value);
    } 
    get {
      return avdeccEntityModelPINVOKE.la_avdecc_entity_model_StreamPortDescriptor_baseCluster_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Number of AUDIO_MAP descriptors that this STREAM_PORT probably has. Use getDynamicModel().dynamicAudioMap for the actual list of mapped audio clusters. This may be greater than the number of clusters due to support for full duplex operation. Will be 0 for TSN streams which do not have audio mapped.
  /// </summary>
  public ushort numberOfMaps {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_StreamPortDescriptor_numberOfMaps_set(swigCPtr, value);
    } 
    get {
      return avdeccEntityModelPINVOKE.la_avdecc_entity_model_StreamPortDescriptor_numberOfMaps_get(swigCPtr);
    } 
  }

  /// <summary>
  /// The index of the first AUDIO_MAP belonging to this STREAM_PORT. Will be 0 for TSN streams which do not have audio mapped.
  /// </summary>
  public ushort baseMap {
    // Maps use the same base-plus-count scheme. A base of 2 with numberOfMaps 2 covers maps 2 and
    // 3.
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_StreamPortDescriptor_baseMap_set(swigCPtr, value);
    } 
    get {
      return avdeccEntityModelPINVOKE.la_avdecc_entity_model_StreamPortDescriptor_baseMap_get(swigCPtr);
    } 
  }

  public StreamPortDescriptor() : this(avdeccEntityModelPINVOKE.new_la_avdecc_entity_model_StreamPortDescriptor(), true) {
  }

}

}
