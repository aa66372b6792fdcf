/*
 * Wraps a native STRINGS descriptor whose single property exposes its string table as a
 * StringArray. The public constructor creates and owns a new native descriptor. Dispose deletes it
 * through avdeccEntityModelPINVOKE at most once, and afterwards the handle is zero.
 */
namespace la.avdecc.entity.model {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Struct of STRINGS descriptor.<br />
/// See IEEE 1722.1-2021 Table 7.147 - STRINGS descriptor
/// </summary>
public class StringsDescriptor : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal StringsDescriptor(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StringsDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Fails with ApplicationException when this wrapper only borrows its memory, because it cannot
  /// hand on ownership it does not have.
  /// </summary>
  internal static HandleRef swigRelease(StringsDescriptor obj) {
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

  ~StringsDescriptor() {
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
          avdeccEntityModelPINVOKE.delete_la_avdecc_entity_model_StringsDescriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// An array of 7 strings.
  /// </summary>
  public StringArray strings {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_StringsDescriptor_strings_set(swigCPtr, StringArray.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccEntityModelPINVOKE.la_avdecc_entity_model_StringsDescriptor_strings_get(swigCPtr);
      // The StringArray borrows the descriptor's memory, so disposing it frees nothing, and it is
      // invalid once the descriptor is deleted.
      return (cPtr == IntPtr.Zero) ? null : new StringArray(cPtr, false);
    } 
  }

  /// <summary>
  /// This class offers only a default constructor, which takes ownership of the new native
  /// descriptor.
  /// </summary>
  public StringsDescriptor() : this(avdeccEntityModelPINVOKE.new_la_avdecc_entity_model_StringsDescriptor(), true) {
  }

}

}
