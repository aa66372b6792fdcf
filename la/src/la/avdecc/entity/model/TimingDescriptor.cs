/*
 * Wraps a native timing descriptor behind an IDisposable handle. The public constructor allocates
 * the native object and owns it, while internal code can wrap an existing pointer with or without
 * ownership. Each property forwards its reads and writes through avdeccEntityModelPINVOKE. Dispose
 * or the finalizer deletes the native object only while this wrapper owns it, then zeroes the
 * handle so that later disposal does nothing.
 */
using System;
using System.Runtime.InteropServices;

namespace la.avdecc.entity.model {
public class TimingDescriptor : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, disposal deletes the native object; wrappers returned by property getters are built
  /// with false, so those views never free memory they point into.
  /// </summary>
  protected bool swigCMemOwn;

  internal TimingDescriptor(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TimingDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands native ownership to the caller. For an owning wrapper, the flag is cleared before
  /// Dispose, so Dispose only zeroes the handle and the saved pointer is returned still live. A
  /// non-owning wrapper throws, and a null argument yields a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(TimingDescriptor obj) {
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

  ~TimingDescriptor() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock and the zero-handle check together make a repeated call, or a finalizer running after
  /// Dispose, do nothing further.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccEntityModelPINVOKE.delete_la_avdecc_entity_model_TimingDescriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public AvdeccFixedString objectName {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_TimingDescriptor_objectName_set(swigCPtr, AvdeccFixedString.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccEntityModelPINVOKE.la_avdecc_entity_model_TimingDescriptor_objectName_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new AvdeccFixedString(cPtr, false);
    }
  }

  public LocalizedStringReference localizedDescription {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_TimingDescriptor_localizedDescription_set(swigCPtr, LocalizedStringReference.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccEntityModelPINVOKE.la_avdecc_entity_model_TimingDescriptor_localizedDescription_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new LocalizedStringReference(cPtr, false);
    }
  }

  public TimingAlgorithm algorithm {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_TimingDescriptor_algorithm_set(swigCPtr, (ushort)value);
    } 
    get {
      TimingAlgorithm ret = (TimingAlgorithm)avdeccEntityModelPINVOKE.la_avdecc_entity_model_TimingDescriptor_algorithm_get(swigCPtr);
      return ret;
    } 
  }

  public DescriptorVector ptpInstances {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_TimingDescriptor_ptpInstances_set(swigCPtr, DescriptorVector.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccEntityModelPINVOKE.la_avdecc_entity_model_TimingDescriptor_ptpInstances_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new DescriptorVector(cPtr, false);
    }
  }

  public TimingDescriptor() : this(avdeccEntityModelPINVOKE.new_la_avdecc_entity_model_TimingDescriptor(), true) {
  }
}
}
