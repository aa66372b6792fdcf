/*
 * Exposes the fields of a native audio cluster descriptor as managed properties. These are its
 * name, localized description, signal type, index and output, two latency values, channel count
 * and format. Every getter and setter calls straight into avdeccEntityModelPINVOKE with this
 * object's handle, so nothing is cached on the managed side. Objects made with the public
 * constructor own their native memory and free it in Dispose or the finalizer. Objects made from
 * an existing pointer free it only if told they own it.
 */
namespace la.avdecc.entity.model {

using System;
using System.Runtime.InteropServices;

public class AudioClusterDescriptor : IDisposable {
  /// <summary>
  /// HandleRef ties the native pointer to this wrapper, so the wrapper stays reachable while any
  /// native call using the pointer is in progress.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object; swigRelease and Dispose both clear it, so the
  /// delete happens at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal AudioClusterDescriptor(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets a null wrapper be passed to native code as a zero pointer instead of throwing.
  /// </summary>
  internal static HandleRef getCPtr(AudioClusterDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(AudioClusterDescriptor obj) {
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

  ~AudioClusterDescriptor() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Runs under a lock on this object so the finalizer and an explicit Dispose cannot both delete.
  /// The handle is zeroed whether or not the object was owned, so a second call does nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        avdeccEntityModelPINVOKE.delete_la_avdecc_entity_model_AudioClusterDescriptor(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  public AvdeccFixedString objectName {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_AudioClusterDescriptor_objectName_set(swigCPtr, AvdeccFixedString.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccEntityModelPINVOKE.la_avdecc_entity_model_AudioClusterDescriptor_objectName_get(swigCPtr);
      // A zero pointer becomes null. Otherwise the result is a non-owning view into this
      // descriptor's storage, created anew on each read.
      return (cPtr == IntPtr.Zero) ? null : new AvdeccFixedString(cPtr, false);
    } 
  }

  public LocalizedStringReference localizedDescription {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_AudioClusterDescriptor_localizedDescription_set(swigCPtr, LocalizedStringReference.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccEntityModelPINVOKE.la_avdecc_entity_model_AudioClusterDescriptor_localizedDescription_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new LocalizedStringReference(cPtr, false);
    } 
  }

  public DescriptorType signalType {
    set {
      // The enum is passed to native code as a ushort.
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_AudioClusterDescriptor_signalType_set(swigCPtr, (ushort)value);
    } 
    get {
      // The raw number is cast back to DescriptorType without checking that it names a defined
      // member, so an unknown value comes back as an unnamed enum value.
      DescriptorType ret = (DescriptorType)avdeccEntityModelPINVOKE.la_avdecc_entity_model_AudioClusterDescriptor_signalType_get(swigCPtr);
      return ret;
    } 
  }

  public ushort signalIndex {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_AudioClusterDescriptor_signalIndex_set(swigCPtr, value);
    } 
    get {
      ushort ret = avdeccEntityModelPINVOKE.la_avdecc_entity_model_AudioClusterDescriptor_signalIndex_get(swigCPtr);
      return ret;
    } 
  }

  public ushort signalOutput {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_AudioClusterDescriptor_signalOutput_set(swigCPtr, value);
    } 
    get {
      ushort ret = avdeccEntityModelPINVOKE.la_avdecc_entity_model_AudioClusterDescriptor_signalOutput_get(swigCPtr);
      return ret;
    } 
  }

  public uint pathLatency {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_AudioClusterDescriptor_pathLatency_set(swigCPtr, value);
    } 
    get {
      uint ret = avdeccEntityModelPINVOKE.la_avdecc_entity_model_AudioClusterDescriptor_pathLatency_get(swigCPtr);
      return ret;
    } 
  }

  public uint blockLatency {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_AudioClusterDescriptor_blockLatency_set(swigCPtr, value);
    } 
    get {
      uint ret = avdeccEntityModelPINVOKE.la_avdecc_entity_model_AudioClusterDescriptor_blockLatency_get(swigCPtr);
      return ret;
    } 
  }

  public ushort channelCount {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_AudioClusterDescriptor_channelCount_set(swigCPtr, value);
    } 
    get {
      ushort ret = avdeccEntityModelPINVOKE.la_avdecc_entity_model_AudioClusterDescriptor_channelCount_get(swigCPtr);
      return ret;
    } 
  }

  public AudioClusterFormat format {
    set {
      // The format crosses the boundary as a single byte, and the getter casts it back the same
      // unchecked way.
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_AudioClusterDescriptor_format_set(swigCPtr, (byte)value);
    } 
    get {
      AudioClusterFormat ret = (AudioClusterFormat)avdeccEntityModelPINVOKE.la_avdecc_entity_model_AudioClusterDescriptor_format_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a fresh native descriptor and marks this wrapper as its owner.
  /// </summary>
  public AudioClusterDescriptor() : this(avdeccEntityModelPINVOKE.new_la_avdecc_entity_model_AudioClusterDescriptor(), true) {
  }

}
}
