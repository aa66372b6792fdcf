  /*
   * Wraps one native channel-mapping record made of three ushort fields. Every property get or set
   * goes straight to the native object through atdeccAutomationPINVOKE, so nothing is cached in
   * managed code. The public constructor creates an owned native record. The internal one wraps an
   * existing pointer, owned or borrowed, and Dispose deletes it only when owned.
   */
  namespace la.atdeccAutomation {

using global::System;
using global::System.Runtime.InteropServices;

public class ChannelMapping : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ChannelMapping(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ChannelMapping obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(ChannelMapping obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~ChannelMapping() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          atdeccAutomationPINVOKE.delete_la_atdeccAutomation_ChannelMapping(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Each read and write is a native call. After Dispose the handle is zero, and that zero is what
  /// native code then receives.
  /// </summary>
  public ushort streamIndex {
    set {
      atdeccAutomationPINVOKE.la_atdeccAutomation_ChannelMapping_streamIndex_set(swigCPtr, value);
    } 
    get {
      return atdeccAutomationPINVOKE.la_atdeccAutomation_ChannelMapping_streamIndex_get(swigCPtr);
    } 
  }

  public ushort streamChannel {
    set {
      atdeccAutomationPINVOKE.la_atdeccAutomation_ChannelMapping_streamChannel_set(swigCPtr, value);
    } 
    get {
      return atdeccAutomationPINVOKE.la_atdeccAutomation_ChannelMapping_streamChannel_get(swigCPtr);
    } 
  }

  public ushort clusterIndex {
    set {
      atdeccAutomationPINVOKE.la_atdeccAutomation_ChannelMapping_clusterIndex_set(swigCPtr, value);
    } 
    get {
      return atdeccAutomationPINVOKE.la_atdeccAutomation_ChannelMapping_clusterIndex_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Owned, so Dispose or the finalizer deletes the native record.
  /// </summary>
  public ChannelMapping() : this(atdeccAutomationPINVOKE.new_la_atdeccAutomation_ChannelMapping(), true) {
  }

}

}
