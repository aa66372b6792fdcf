/*
 * Holds the fixed description of an audio cluster node in native memory: localized description,
 * signal type, index and output, path and block latency, channel count and format. Each property
 * forwards to avdeccPINVOKE on every access, so a value read back reflects the native object at
 * that moment. Lifetime follows the usual pattern: owned instances are deleted once, by Dispose or
 * the finalizer, under a lock on the wrapper.
 */
namespace la.avdecc.entity.model {

using System;
using System.Runtime.InteropServices;

public class AudioClusterNodeStaticModel : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Used both for owned objects from the public constructors and for views handed out by
  /// AudioClusterNodeModels.staticModel, which pass false.
  /// </summary>
  internal AudioClusterNodeStaticModel(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AudioClusterNodeStaticModel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(AudioClusterNodeStaticModel obj) {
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

  ~AudioClusterNodeStaticModel() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Because the flag is cleared before the native delete and the handle is always reset, repeated
  /// or concurrent calls delete the object only once.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        avdeccPINVOKE.delete_la_avdecc_entity_model_AudioClusterNodeStaticModel(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  public LocalizedStringReference localizedDescription {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AudioClusterNodeStaticModel_localizedDescription_set(swigCPtr, LocalizedStringReference.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_AudioClusterNodeStaticModel_localizedDescription_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new LocalizedStringReference(cPtr, false);
    } 
  }

  public DescriptorType signalType {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AudioClusterNodeStaticModel_signalType_set(swigCPtr, (ushort)value);
    } 
    get {
      // No range check is made on the value returned by native code; the ushort is reinterpreted
      // as DescriptorType as is.
      DescriptorType ret = (DescriptorType)avdeccPINVOKE.la_avdecc_entity_model_AudioClusterNodeStaticModel_signalType_get(swigCPtr);
      return ret;
    } 
  }

  public ushort signalIndex {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AudioClusterNodeStaticModel_signalIndex_set(swigCPtr, value);
    } 
    get {
      ushort ret = avdeccPINVOKE.la_avdecc_entity_model_AudioClusterNodeStaticModel_signalIndex_get(swigCPtr);
      return ret;
    } 
  }

  public ushort signalOutput {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AudioClusterNodeStaticModel_signalOutput_set(swigCPtr, value);
    } 
    get {
      ushort ret = avdeccPINVOKE.la_avdecc_entity_model_AudioClusterNodeStaticModel_signalOutput_get(swigCPtr);
      return ret;
    } 
  }

  public uint pathLatency {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AudioClusterNodeStaticModel_pathLatency_set(swigCPtr, value);
    } 
    get {
      uint ret = avdeccPINVOKE.la_avdecc_entity_model_AudioClusterNodeStaticModel_pathLatency_get(swigCPtr);
      return ret;
    } 
  }

  public uint blockLatency {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AudioClusterNodeStaticModel_blockLatency_set(swigCPtr, value);
    } 
    get {
      uint ret = avdeccPINVOKE.la_avdecc_entity_model_AudioClusterNodeStaticModel_blockLatency_get(swigCPtr);
      return ret;
    } 
  }

  public ushort channelCount {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AudioClusterNodeStaticModel_channelCount_set(swigCPtr, value);
    } 
    get {
      ushort ret = avdeccPINVOKE.la_avdecc_entity_model_AudioClusterNodeStaticModel_channelCount_get(swigCPtr);
      return ret;
    } 
  }

  public AudioClusterFormat format {
    set {
      // The enum is narrowed to a byte for the native call, matching the byte the getter receives.
      avdeccPINVOKE.la_avdecc_entity_model_AudioClusterNodeStaticModel_format_set(swigCPtr, (byte)value);
    } 
    get {
      AudioClusterFormat ret = (AudioClusterFormat)avdeccPINVOKE.la_avdecc_entity_model_AudioClusterNodeStaticModel_format_get(swigCPtr);
      return ret;
    } 
  }

  public AudioClusterNodeStaticModel() : this(avdeccPINVOKE.new_la_avdecc_entity_model_AudioClusterNodeStaticModel__SWIG_0(), true) {
  }

  /// <summary>
  /// Native errors during the copy are stored as a pending exception and rethrown here once the
  /// call returns.
  /// </summary>
  public AudioClusterNodeStaticModel(AudioClusterNodeStaticModel other) : this(avdeccPINVOKE.new_la_avdecc_entity_model_AudioClusterNodeStaticModel__SWIG_1(AudioClusterNodeStaticModel.getCPtr(other)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

}
}
