/*
 * Wraps a native dynamic configuration model: object name, active-configuration flag, selected
 * locale base index and count, and a map of localized strings. Properties forward each read and
 * write through the handle in swigCPtr. Scalar values are copied across the call, while the
 * object-name and string-map getters return non-owning wrappers. Owned native objects come from
 * the public constructors and are deleted once, by Dispose or the finalizer.
 */
namespace la.avdecc.entity.model
{

using System;
using System.Runtime.InteropServices;

public class ConfigurationNodeDynamicModel : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose calls the native delete; swigRelease throws unless it is true.
  /// </summary>
  protected bool swigCMemOwn;

  internal ConfigurationNodeDynamicModel(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, otherwise the stored handle, which is already zero once the
  /// wrapper has been disposed.
  /// </summary>
  internal static HandleRef getCPtr(ConfigurationNodeDynamicModel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(ConfigurationNodeDynamicModel obj) {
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

  /// <summary>
  /// Frees an owned native object when the wrapper is collected without Dispose having been called.
  /// </summary>
  ~ConfigurationNodeDynamicModel() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Clears ownership before the delete call and resets the handle afterwards, so a second Dispose
  /// returns at the zero-handle check.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccPINVOKE.delete_la_avdecc_entity_model_ConfigurationNodeDynamicModel(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public AvdeccFixedString objectName {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_ConfigurationNodeDynamicModel_objectName_set(swigCPtr, AvdeccFixedString.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_ConfigurationNodeDynamicModel_objectName_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new AvdeccFixedString(cPtr, false);
    } 
  }

  public bool isActiveConfiguration {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_ConfigurationNodeDynamicModel_isActiveConfiguration_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_ConfigurationNodeDynamicModel_isActiveConfiguration_get(swigCPtr);
    } 
  }

  public ushort selectedLocaleBaseIndex {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_ConfigurationNodeDynamicModel_selectedLocaleBaseIndex_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_ConfigurationNodeDynamicModel_selectedLocaleBaseIndex_get(swigCPtr);
    } 
  }

  public ushort selectedLocaleCountIndexes {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_ConfigurationNodeDynamicModel_selectedLocaleCountIndexes_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_ConfigurationNodeDynamicModel_selectedLocaleCountIndexes_get(swigCPtr);
    } 
  }

  public LocalizedStringMap localizedStrings {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_ConfigurationNodeDynamicModel_localizedStrings_set(swigCPtr, LocalizedStringMap.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_ConfigurationNodeDynamicModel_localizedStrings_get(swigCPtr);
      // Each read wraps the returned pointer anew with ownership false, so disposing the returned
      // map never deletes the native map.
      return (cPtr == IntPtr.Zero) ? null : new LocalizedStringMap(cPtr, false);
    } 
  }

  public ConfigurationNodeDynamicModel() : this(avdeccPINVOKE.new_la_avdecc_entity_model_ConfigurationNodeDynamicModel__SWIG_0(), true) {
  }

  /// <summary>
  /// Copy constructor: copies other through the native copy call and owns the new object. A null
  /// other sends a zero handle, and a pending exception from that call is thrown after
  /// construction.
  /// </summary>
  public ConfigurationNodeDynamicModel(ConfigurationNodeDynamicModel other) : this(avdeccPINVOKE.new_la_avdecc_entity_model_ConfigurationNodeDynamicModel__SWIG_1(ConfigurationNodeDynamicModel.getCPtr(other)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }
}
}
