/*
 * Holds a handle to a native object from the atdeccAutomation module that may contain an
 * EntityConfiguration ListenerConfiguration. Public constructors build and own a native object
 * either with no argument, from a value or from another instance. value returns a
 * ListenerConfiguration wrapper that refers to native data without owning it. Disposal deletes the
 * native object only if ownership was never released.
 */
using System;
using System.Runtime.InteropServices;

internal class OptListenerConfiguration : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Being protected, this flag is visible to subclasses that override Dispose(bool). It is false
  /// after disposal or release, and for wrappers adopted with cMemoryOwn false.
  /// </summary>
  protected bool swigCMemOwn;

  internal OptListenerConfiguration(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OptListenerConfiguration obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(OptListenerConfiguration obj) {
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

  ~OptListenerConfiguration() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Being virtual, this method lets a subclass add its own cleanup. The lock keeps a finalizer and
  /// an explicit Dispose from deleting the same pointer at the same time.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          atdeccAutomationPINVOKE.delete_OptListenerConfiguration(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public OptListenerConfiguration() : this(atdeccAutomationPINVOKE.new_OptListenerConfiguration__SWIG_0(), true) {
  }

  /// <summary>
  /// value's native pointer is read through getCPtr, so a null value passes a zero pointer to
  /// native code.
  /// </summary>
  public OptListenerConfiguration(la.atdeccAutomation.EntityConfiguration.ListenerConfiguration value) : this(atdeccAutomationPINVOKE.new_OptListenerConfiguration__SWIG_1(la.atdeccAutomation.EntityConfiguration.ListenerConfiguration.getCPtr(value)), true) {
    if (atdeccAutomationPINVOKE.SWIGPendingException.Pending) throw atdeccAutomationPINVOKE.SWIGPendingException.Retrieve();
  }

  public OptListenerConfiguration(OptListenerConfiguration other) : this(atdeccAutomationPINVOKE.new_OptListenerConfiguration__SWIG_2(OptListenerConfiguration.getCPtr(other)), true) {
    if (atdeccAutomationPINVOKE.SWIGPendingException.Pending) throw atdeccAutomationPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool has_value() {
    bool ret = atdeccAutomationPINVOKE.OptListenerConfiguration_has_value(swigCPtr);
    return ret;
  }

  public la.atdeccAutomation.EntityConfiguration.ListenerConfiguration value() {
    la.atdeccAutomation.EntityConfiguration.ListenerConfiguration ret = new la.atdeccAutomation.EntityConfiguration.ListenerConfiguration(atdeccAutomationPINVOKE.OptListenerConfiguration_value(swigCPtr), false);
    return ret;
  }

}
