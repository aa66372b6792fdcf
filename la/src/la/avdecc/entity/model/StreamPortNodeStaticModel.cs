/*
 * Wraps a native stream-port static model. It holds the clock domain, the port flags, the first
 * index and count of the port's controls, audio clusters and audio maps, and whether the port
 * supports a dynamic audio map. Scalar properties read and write the native fields on each access,
 * and nothing is cached on the managed side. portFlags comes back as a PortFlags view that does
 * not own its memory. Lifetime follows the same owned-or-borrowed pattern as the other node models
 * and ends in Dispose.
 */
namespace la.avdecc.entity.model {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Struct of Stream Port Static Node Model.<br />
/// See IEEE 1722.1-2021 Table 7.134 - STREAM_PORT descriptor
/// </summary>
public class StreamPortNodeStaticModel : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal StreamPortNodeStaticModel(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StreamPortNodeStaticModel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(StreamPortNodeStaticModel obj) {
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

  ~StreamPortNodeStaticModel() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The disposing argument is not used. The explicit path and the finalizer path both free an
  /// owned native object, and both leave swigCPtr zeroed.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccPINVOKE.delete_la_avdecc_entity_model_StreamPortNodeStaticModel(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ushort clockDomainIndex {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_StreamPortNodeStaticModel_clockDomainIndex_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_StreamPortNodeStaticModel_clockDomainIndex_get(swigCPtr);
    } 
  }

  public PortFlags portFlags {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_StreamPortNodeStaticModel_portFlags_set(swigCPtr, PortFlags.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_StreamPortNodeStaticModel_portFlags_get(swigCPtr);
      // The PortFlags wrapper is not owned, so disposing it never frees anything, and it must not
      // outlive this model.
      return (cPtr == IntPtr.Zero) ? null : new PortFlags(cPtr, false);
    } 
  }

  public ushort numberOfControls {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_StreamPortNodeStaticModel_numberOfControls_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_StreamPortNodeStaticModel_numberOfControls_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Together with numberOfControls this gives a range of indexes: with baseControl 4 and
  /// numberOfControls 3, the port covers control indexes 4, 5 and 6.
  /// </summary>
  public ushort baseControl {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_StreamPortNodeStaticModel_baseControl_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_StreamPortNodeStaticModel_baseControl_get(swigCPtr);
    } 
  }

  public ushort numberOfClusters {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_StreamPortNodeStaticModel_numberOfClusters_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_StreamPortNodeStaticModel_numberOfClusters_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Clusters and maps follow the same base-plus-count rule, and a count of 0 gives an empty range.
  /// </summary>
  public ushort baseCluster {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_StreamPortNodeStaticModel_baseCluster_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_StreamPortNodeStaticModel_baseCluster_get(swigCPtr);
    } 
  }

  public ushort numberOfMaps {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_StreamPortNodeStaticModel_numberOfMaps_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_StreamPortNodeStaticModel_numberOfMaps_get(swigCPtr);
    } 
  }

  public ushort baseMap {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_StreamPortNodeStaticModel_baseMap_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_StreamPortNodeStaticModel_baseMap_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Flag indicating whether or not this StreamPort supports dynamic audio map operation
  /// </summary>
  public bool hasDynamicAudioMap {
    // This is only a flag; the current mapping itself is held in
    // StreamPortNodeDynamicModel.dynamicAudioMap.
    set {
      avdeccPINVOKE.la_avdecc_entity_model_StreamPortNodeStaticModel_hasDynamicAudioMap_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_StreamPortNodeStaticModel_hasDynamicAudioMap_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Creates a new native model and takes ownership of it.
  /// </summary>
  public StreamPortNodeStaticModel() : this(avdeccPINVOKE.new_la_avdecc_entity_model_StreamPortNodeStaticModel__SWIG_0(), true) {
  }

  public StreamPortNodeStaticModel(StreamPortNodeStaticModel other) : this(avdeccPINVOKE.new_la_avdecc_entity_model_StreamPortNodeStaticModel__SWIG_1(StreamPortNodeStaticModel.getCPtr(other)), true) {
    // Any exception recorded by the native copy is thrown here, after the new wrapper already
    // holds the copied pointer.
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
