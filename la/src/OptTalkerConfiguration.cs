/*
 * Wraps a native object holding an optional TalkerConfiguration from
 * la.atdeccAutomation.EntityConfiguration, with every native call going through
 * atdeccAutomationPINVOKE. Each public constructor asks native code for a new object and owns it,
 * checking for a pending native exception when a wrapper argument is passed. has_value and value
 * query the held object. Dispose, run explicitly or by the finalizer, frees the object when it is
 * owned.
 */
using System;
using System.Runtime.InteropServices;

internal class OptTalkerConfiguration : IDisposable {
  /// <summary>
  /// Holds the native pointer while keeping this wrapper alive across P/Invoke calls; it is set to
  /// a zero handle once the wrapper is disposed or released.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal OptTalkerConfiguration(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OptTalkerConfiguration obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(OptTalkerConfiguration obj) {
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

  ~OptTalkerConfiguration() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // The flag is cleared before the native delete, so a repeated call through this path
          // cannot delete again.
          atdeccAutomationPINVOKE.delete_OptTalkerConfiguration(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public OptTalkerConfiguration() : this(atdeccAutomationPINVOKE.new_OptTalkerConfiguration__SWIG_0(), true) {
  }

  public OptTalkerConfiguration(la.atdeccAutomation.EntityConfiguration.TalkerConfiguration value) : this(atdeccAutomationPINVOKE.new_OptTalkerConfiguration__SWIG_1(la.atdeccAutomation.EntityConfiguration.TalkerConfiguration.getCPtr(value)), true) {
    if (atdeccAutomationPINVOKE.SWIGPendingException.Pending) throw atdeccAutomationPINVOKE.SWIGPendingException.Retrieve();
  }

  public OptTalkerConfiguration(OptTalkerConfiguration other) : this(atdeccAutomationPINVOKE.new_OptTalkerConfiguration__SWIG_2(OptTalkerConfiguration.getCPtr(other)), true) {
    if (atdeccAutomationPINVOKE.SWIGPendingException.Pending) throw atdeccAutomationPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool has_value() {
    return atdeccAutomationPINVOKE.OptTalkerConfiguration_has_value(swigCPtr);
  }

  /// <summary>
  /// The TalkerConfiguration result is given false for ownership, marking it as a view onto the
  /// returned pointer rather than a new owned copy.
  /// </summary>
  public la.atdeccAutomation.EntityConfiguration.TalkerConfiguration value() {
    return new la.atdeccAutomation.EntityConfiguration.TalkerConfiguration(atdeccAutomationPINVOKE.OptTalkerConfiguration_value(swigCPtr), false);
  }

}
