/*
 * Wraps a native object that may hold a ClockSource value: has_value reports whether one is
 * present, and value converts the native integer back to the enum. Native allocation and deletion
 * go through atdeccAutomationPINVOKE, and the owning flag decides whether disposal deletes the
 * object.
 */
using System;
using System.Runtime.InteropServices;

internal class OptClockSource : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal OptClockSource(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OptClockSource obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(OptClockSource obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      // Ownership is given up before Dispose runs, so the handle returned here stays valid for the
      // caller to manage.
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~OptClockSource() {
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
          atdeccAutomationPINVOKE.delete_OptClockSource(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public OptClockSource() : this(atdeccAutomationPINVOKE.new_OptClockSource__SWIG_0(), true) {
  }

  /// <summary>
  /// The enum is passed as its underlying int, so no wrapper handle or pending-error check is
  /// involved.
  /// </summary>
  public OptClockSource(la.atdeccAutomation.ClockSource value) : this(atdeccAutomationPINVOKE.new_OptClockSource__SWIG_1((int)value), true) {
  }

  public OptClockSource(OptClockSource other) : this(atdeccAutomationPINVOKE.new_OptClockSource__SWIG_2(OptClockSource.getCPtr(other)), true) {
    if (atdeccAutomationPINVOKE.SWIGPendingException.Pending) throw atdeccAutomationPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool has_value() {
    bool ret = atdeccAutomationPINVOKE.OptClockSource_has_value(swigCPtr);
    return ret;
  }

  public la.atdeccAutomation.ClockSource value() {
    // The cast does not check that the integer matches a declared ClockSource member; any int that
    // comes back from native code becomes an enum value.
    la.atdeccAutomation.ClockSource ret = (la.atdeccAutomation.ClockSource)atdeccAutomationPINVOKE.OptClockSource_value(swigCPtr);
    return ret;
  }

}
