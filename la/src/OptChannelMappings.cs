/*
 * Represents, through a native handle from the atdeccAutomation module, an object that may contain
 * ChannelMappings. has_value checks for it, and value returns a non-owning ChannelMappings wrapper
 * over it. This wrapper owns its native object when built by a public constructor, but only refers
 * to it when built from an IntPtr with cMemoryOwn false.
 */
using System;
using System.Runtime.InteropServices;

internal class OptChannelMappings : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Lets other wrappers adopt an existing native pointer; cMemoryOwn decides whether Dispose will
  /// later delete it.
  /// </summary>
  internal OptChannelMappings(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OptChannelMappings obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(OptChannelMappings obj) {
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

  ~OptChannelMappings() {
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
          atdeccAutomationPINVOKE.delete_OptChannelMappings(swigCPtr);
        }
        // The handle is set to zero even when it is not owned, so later calls pass a zero pointer
        // instead of one that may have been freed elsewhere.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public OptChannelMappings() : this(atdeccAutomationPINVOKE.new_OptChannelMappings__SWIG_0(), true) {
  }

  /// <summary>
  /// Passes value's native pointer, or zero if value is null; a native error raised during the call
  /// is rethrown just below.
  /// </summary>
  public OptChannelMappings(ChannelMappings value) : this(atdeccAutomationPINVOKE.new_OptChannelMappings__SWIG_1(ChannelMappings.getCPtr(value)), true) {
    if (atdeccAutomationPINVOKE.SWIGPendingException.Pending) throw atdeccAutomationPINVOKE.SWIGPendingException.Retrieve();
  }

  public OptChannelMappings(OptChannelMappings other) : this(atdeccAutomationPINVOKE.new_OptChannelMappings__SWIG_2(OptChannelMappings.getCPtr(other)), true) {
    if (atdeccAutomationPINVOKE.SWIGPendingException.Pending) throw atdeccAutomationPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool has_value() {
    bool ret = atdeccAutomationPINVOKE.OptChannelMappings_has_value(swigCPtr);
    return ret;
  }

  public ChannelMappings value() {
    ChannelMappings ret = new ChannelMappings(atdeccAutomationPINVOKE.OptChannelMappings_value(swigCPtr), false);
    return ret;
  }

}
