/*
 * Wraps a native static configuration model holding a localized description and a map of
 * descriptor counts, accessed through the handle in swigCPtr. Wrappers from the public
 * constructors own their native object and eventually delete it; getter results do not.
 * swigRelease moves an owned pointer out, leaving this wrapper with a zero handle.
 */
namespace la.avdecc.entity.model
{

using System;
using System.Runtime.InteropServices;

public class ConfigurationNodeStaticModel : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ConfigurationNodeStaticModel(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ConfigurationNodeStaticModel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Order matters: the flag is cleared before Dispose, otherwise Dispose would delete the object
  /// whose handle is being returned.
  /// </summary>
  internal static HandleRef swigRelease(ConfigurationNodeStaticModel obj) {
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

  ~ConfigurationNodeStaticModel() {
    Dispose(false);
  }

  /// <summary>
  /// Releases deterministically; afterwards the handle is zero, and every property call passes a
  /// zero handle.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccPINVOKE.delete_la_avdecc_entity_model_ConfigurationNodeStaticModel(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public LocalizedStringReference localizedDescription {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_ConfigurationNodeStaticModel_localizedDescription_set(swigCPtr, LocalizedStringReference.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_ConfigurationNodeStaticModel_localizedDescription_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new LocalizedStringReference(cPtr, false);
    } 
  }

  /// <summary>
  /// The setter passes only the map's handle, so the C# DescriptorCountMap wrapper stays separate
  /// from this object and keeps its own ownership flag.
  /// </summary>
  public DescriptorCountMap descriptorCounts {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_ConfigurationNodeStaticModel_descriptorCounts_set(swigCPtr, DescriptorCountMap.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_ConfigurationNodeStaticModel_descriptorCounts_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new DescriptorCountMap(cPtr, false);
    } 
  }

  public ConfigurationNodeStaticModel() : this(avdeccPINVOKE.new_la_avdecc_entity_model_ConfigurationNodeStaticModel__SWIG_0(), true) {
  }

  /// <summary>
  /// A null other is passed as a zero handle; any pending exception recorded by the copy call is
  /// retrieved and thrown.
  /// </summary>
  public ConfigurationNodeStaticModel(ConfigurationNodeStaticModel other) : this(avdeccPINVOKE.new_la_avdecc_entity_model_ConfigurationNodeStaticModel__SWIG_1(ConfigurationNodeStaticModel.getCPtr(other)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }
}
}
