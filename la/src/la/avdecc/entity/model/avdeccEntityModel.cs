/*
 * Wraps native entity-model structures in managed classes, each holding a raw native pointer and a
 * flag saying whether this wrapper must delete that object. Every property accessor forwards
 * straight to a static P/Invoke function with the wrapper's handle, so no field value is cached on
 * the managed side and each read reflects the native object's current state. Struct-typed
 * properties hand back fresh non-owning wrappers around the pointer the native getter returns,
 * while objects built by the public constructors own their native object and free it on Dispose or
 * finalization. swigRelease passes ownership of a pointer to its caller, and calls that can fail
 * natively are followed by a check of a pending-exception queue that rethrows the failure as a
 * managed exception.
 */
namespace la.avdecc.entity.model {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Owns or borrows one native MilanInfo object; the three properties read and write its fields in
/// place, and the ownership flag decides whether disposal deletes it.
/// </summary>
public class MilanInfo : IDisposable {
  /// <summary>
  /// HandleRef ties the pointer to this wrapper so the garbage collector cannot finalize the
  /// wrapper while a native call is still using the pointer; once disposed it holds a zero pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object; it is cleared before deletion or
  /// release so that no later path can delete the same pointer a second time.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Used with cMemoryOwn false by property getters that expose memory held elsewhere, and with
  /// true by the public constructors below.
  /// </summary>
  internal MilanInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MilanInfo obj) {
    // A null wrapper becomes a zero handle, so native functions receive a null pointer rather than
    // the managed side throwing NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Gives the caller the native pointer and takes ownership from this wrapper. For an owning
  /// wrapper over pointer p: the check passes, p is saved, the flag is cleared, Dispose zeroes the
  /// handle without deleting, and p is returned; the wrapper cannot be used afterwards.
  /// </summary>
  internal static HandleRef swigRelease(MilanInfo obj) {
    if (obj != null) {
      // A borrowed wrapper cannot hand over memory it never owned, so release fails instead of
      // returning a pointer someone else will still free.
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      // Clearing the flag first is what stops the Dispose call below from deleting the pointer
      // that is being returned.
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// Runs only if Dispose was never called, and frees an owned native object from the finalizer
  /// thread.
  /// </summary>
  ~MilanInfo() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // The native object is already freed or released, so running the finalizer later would have
    // nothing left to do.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locking serializes concurrent Dispose calls, so the check and delete below run as one step.
    lock(this) {
      // A zero handle means the object was already disposed or released, which makes a repeated
      // Dispose a no-op.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the native delete so the object is never deleted twice,
          // even if Dispose runs again.
          swigCMemOwn = false;
          avdeccEntityModelPINVOKE.delete_la_avdecc_entity_model_MilanInfo(swigCPtr);
        }
        // The handle is zeroed for borrowed wrappers too; property calls after this pass a null
        // pointer to the native side.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The uint goes to and from the native field unchanged; nothing on the managed side checks its
  /// range.
  /// </summary>
  public uint protocolVersion {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_MilanInfo_protocolVersion_set(swigCPtr, value);
    } 
    get {
      uint ret = avdeccEntityModelPINVOKE.la_avdecc_entity_model_MilanInfo_protocolVersion_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The setter passes the value's handle to the native setter; a null value becomes a zero handle.
  /// </summary>
  public MilanInfoFeaturesFlags featuresFlags {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_MilanInfo_featuresFlags_set(swigCPtr, MilanInfoFeaturesFlags.getCPtr(value));
    } 
    get {
      // The getter reads the native pointer for the embedded flags field.
      IntPtr cPtr = avdeccEntityModelPINVOKE.la_avdecc_entity_model_MilanInfo_featuresFlags_get(swigCPtr);
      // The wrapper is created non-owning, so disposing it deletes nothing; a zero pointer from
      // the native side comes back as null.
      MilanInfoFeaturesFlags ret = (cPtr == IntPtr.Zero) ? null : new MilanInfoFeaturesFlags(cPtr, false);
      return ret;
    } 
  }

  public uint certificationVersion {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_MilanInfo_certificationVersion_set(swigCPtr, value);
    } 
    get {
      uint ret = avdeccEntityModelPINVOKE.la_avdecc_entity_model_MilanInfo_certificationVersion_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The native default constructor's result is owned by this wrapper and deleted when it is
  /// disposed.
  /// </summary>
  public MilanInfo() : this(avdeccEntityModelPINVOKE.new_la_avdecc_entity_model_MilanInfo__SWIG_0(), true) {
  }

  /// <summary>
  /// The native side builds a new object from other's pointer, and this wrapper owns the result; a
  /// null other is passed as a zero pointer.
  /// </summary>
  public MilanInfo(MilanInfo other) : this(avdeccEntityModelPINVOKE.new_la_avdecc_entity_model_MilanInfo__SWIG_1(MilanInfo.getCPtr(other)), true) {
    // A native failure is queued rather than thrown across the boundary, so it has to be checked
    // here right after the call.
    if (avdeccEntityModelPINVOKE.SWIGPendingException.Pending) throw avdeccEntityModelPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This overload takes a MilanInfo, so calls through an object-typed reference use Object.Equals
  /// instead; equality is decided natively from both pointers.
  /// </summary>
  public bool Equals(MilanInfo other) {
    bool ret = avdeccEntityModelPINVOKE.la_avdecc_entity_model_MilanInfo_Equals(swigCPtr, MilanInfo.getCPtr(other));
    // The pending check must come after the native call and before ret is returned, or a native
    // failure would surface as an ordinary false or true.
    if (avdeccEntityModelPINVOKE.SWIGPendingException.Pending) throw avdeccEntityModelPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

/// <summary>
/// Wrapper for a native MsrpMapping holding three scalar fields, with the same ownership and
/// disposal rules as MilanInfo.
/// </summary>
public class MsrpMapping : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal MsrpMapping(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MsrpMapping obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(MsrpMapping obj) {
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

  ~MsrpMapping() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Same locked, idempotent disposal: the delete runs only while the handle is nonzero and the
    // flag is set.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccEntityModelPINVOKE.delete_la_avdecc_entity_model_MsrpMapping(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The byte type limits values to 0 through 255 on the managed side; any stricter limit is not
  /// checked here.
  /// </summary>
  public byte trafficClass {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_MsrpMapping_trafficClass_set(swigCPtr, value);
    } 
    get {
      byte ret = avdeccEntityModelPINVOKE.la_avdecc_entity_model_MsrpMapping_trafficClass_get(swigCPtr);
      return ret;
    } 
  }

  public byte priority {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_MsrpMapping_priority_set(swigCPtr, value);
    } 
    get {
      byte ret = avdeccEntityModelPINVOKE.la_avdecc_entity_model_MsrpMapping_priority_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Any ushort value from 0 to 65535 is passed through, with no range check on the managed side.
  /// </summary>
  public ushort vlanID {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_MsrpMapping_vlanID_set(swigCPtr, value);
    } 
    get {
      ushort ret = avdeccEntityModelPINVOKE.la_avdecc_entity_model_MsrpMapping_vlanID_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Static because it asks the native side for a value that needs no instance; the result is
  /// returned as received.
  /// </summary>
  public static uint size() {
    uint ret = avdeccEntityModelPINVOKE.la_avdecc_entity_model_MsrpMapping_size();
    return ret;
  }

  /// <summary>
  /// Compared natively; a null other reaches the native function as a zero pointer.
  /// </summary>
  public bool Equals(MsrpMapping other) {
    bool ret = avdeccEntityModelPINVOKE.la_avdecc_entity_model_MsrpMapping_Equals(swigCPtr, MsrpMapping.getCPtr(other));
    if (avdeccEntityModelPINVOKE.SWIGPendingException.Pending) throw avdeccEntityModelPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This class offers only the default constructor, unlike MilanInfo, which also has a copy
  /// constructor.
  /// </summary>
  public MsrpMapping() : this(avdeccEntityModelPINVOKE.new_la_avdecc_entity_model_MsrpMapping(), true) {
  }

}

/// <summary>
/// Wrapper for a native PTP instance descriptor; name, description, identity and flags come back as
/// borrowed wrappers, and the counts and bases as plain ushort values.
/// </summary>
public class PtpInstanceDescriptor : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PtpInstanceDescriptor(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PtpInstanceDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(PtpInstanceDescriptor obj) {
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

  ~PtpInstanceDescriptor() {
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
          avdeccEntityModelPINVOKE.delete_la_avdecc_entity_model_PtpInstanceDescriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Each get returns a new non-owning wrapper over the same native field, so two gets give two
  /// distinct managed objects that point at the same memory.
  /// </summary>
  public AvdeccFixedString objectName {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_PtpInstanceDescriptor_objectName_set(swigCPtr, AvdeccFixedString.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccEntityModelPINVOKE.la_avdecc_entity_model_PtpInstanceDescriptor_objectName_get(swigCPtr);
      AvdeccFixedString ret = (cPtr == IntPtr.Zero) ? null : new AvdeccFixedString(cPtr, false);
      return ret;
    } 
  }

  public LocalizedStringReference localizedDescription {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_PtpInstanceDescriptor_localizedDescription_set(swigCPtr, LocalizedStringReference.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccEntityModelPINVOKE.la_avdecc_entity_model_PtpInstanceDescriptor_localizedDescription_get(swigCPtr);
      LocalizedStringReference ret = (cPtr == IntPtr.Zero) ? null : new LocalizedStringReference(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// The setter hands the identifier's handle to native code; the getter's wrapper does not own the
  /// memory it points to.
  /// </summary>
  public UniqueIdentifier clockIdentity {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_PtpInstanceDescriptor_clockIdentity_set(swigCPtr, UniqueIdentifier.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccEntityModelPINVOKE.la_avdecc_entity_model_PtpInstanceDescriptor_clockIdentity_get(swigCPtr);
      UniqueIdentifier ret = (cPtr == IntPtr.Zero) ? null : new UniqueIdentifier(cPtr, false);
      return ret;
    } 
  }

  public PtpInstanceFlags flags {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_PtpInstanceDescriptor_flags_set(swigCPtr, PtpInstanceFlags.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccEntityModelPINVOKE.la_avdecc_entity_model_PtpInstanceDescriptor_flags_get(swigCPtr);
      PtpInstanceFlags ret = (cPtr == IntPtr.Zero) ? null : new PtpInstanceFlags(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Each count and base value is a separate native field; nothing here checks them against one
  /// another.
  /// </summary>
  public ushort numberOfControls {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_PtpInstanceDescriptor_numberOfControls_set(swigCPtr, value);
    } 
    get {
      ushort ret = avdeccEntityModelPINVOKE.la_avdecc_entity_model_PtpInstanceDescriptor_numberOfControls_get(swigCPtr);
      return ret;
    } 
  }

  public ushort baseControl {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_PtpInstanceDescriptor_baseControl_set(swigCPtr, value);
    } 
    get {
      ushort ret = avdeccEntityModelPINVOKE.la_avdecc_entity_model_PtpInstanceDescriptor_baseControl_get(swigCPtr);
      return ret;
    } 
  }

  public ushort numberOfPtpPorts {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_PtpInstanceDescriptor_numberOfPtpPorts_set(swigCPtr, value);
    } 
    get {
      ushort ret = avdeccEntityModelPINVOKE.la_avdecc_entity_model_PtpInstanceDescriptor_numberOfPtpPorts_get(swigCPtr);
      return ret;
    } 
  }

  public ushort basePtpPort {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_PtpInstanceDescriptor_basePtpPort_set(swigCPtr, value);
    } 
    get {
      ushort ret = avdeccEntityModelPINVOKE.la_avdecc_entity_model_PtpInstanceDescriptor_basePtpPort_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The new native descriptor is owned by this wrapper and freed on Dispose or by the finalizer.
  /// </summary>
  public PtpInstanceDescriptor() : this(avdeccEntityModelPINVOKE.new_la_avdecc_entity_model_PtpInstanceDescriptor(), true) {
  }

}

/// <summary>
/// Same pattern as the classes above, but every native call goes through avdeccPINVOKE rather than
/// avdeccEntityModelPINVOKE.
/// </summary>
public class PtpInstanceNodeDynamicModel : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PtpInstanceNodeDynamicModel(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PtpInstanceNodeDynamicModel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(PtpInstanceNodeDynamicModel obj) {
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

  ~PtpInstanceNodeDynamicModel() {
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
          // The deleter comes from avdeccPINVOKE as well, matching the module that created the
          // object.
          avdeccPINVOKE.delete_la_avdecc_entity_model_PtpInstanceNodeDynamicModel(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Only the name is exposed here; the description, identity, flags and counts are on
  /// PtpInstanceNodeStaticModel.
  /// </summary>
  public AvdeccFixedString objectName {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_PtpInstanceNodeDynamicModel_objectName_set(swigCPtr, AvdeccFixedString.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_PtpInstanceNodeDynamicModel_objectName_get(swigCPtr);
      AvdeccFixedString ret = (cPtr == IntPtr.Zero) ? null : new AvdeccFixedString(cPtr, false);
      return ret;
    } 
  }

  public PtpInstanceNodeDynamicModel() : this(avdeccPINVOKE.new_la_avdecc_entity_model_PtpInstanceNodeDynamicModel__SWIG_0(), true) {
  }

  public PtpInstanceNodeDynamicModel(PtpInstanceNodeDynamicModel other) : this(avdeccPINVOKE.new_la_avdecc_entity_model_PtpInstanceNodeDynamicModel__SWIG_1(PtpInstanceNodeDynamicModel.getCPtr(other)), true) {
    // The pending check reads avdeccPINVOKE's queue, which belongs to the module whose copy
    // constructor was just called.
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

}

/// <summary>
/// Holds the same fields as PtpInstanceDescriptor except objectName, which is on the dynamic model;
/// all calls go through avdeccPINVOKE.
/// </summary>
public class PtpInstanceNodeStaticModel : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PtpInstanceNodeStaticModel(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PtpInstanceNodeStaticModel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(PtpInstanceNodeStaticModel obj) {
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

  ~PtpInstanceNodeStaticModel() {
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
          avdeccPINVOKE.delete_la_avdecc_entity_model_PtpInstanceNodeStaticModel(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The getter returns a borrowed wrapper; a zero pointer from the native side becomes null.
  /// </summary>
  public LocalizedStringReference localizedDescription {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_PtpInstanceNodeStaticModel_localizedDescription_set(swigCPtr, LocalizedStringReference.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_PtpInstanceNodeStaticModel_localizedDescription_get(swigCPtr);
      LocalizedStringReference ret = (cPtr == IntPtr.Zero) ? null : new LocalizedStringReference(cPtr, false);
      return ret;
    } 
  }

  public UniqueIdentifier clockIdentity {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_PtpInstanceNodeStaticModel_clockIdentity_set(swigCPtr, UniqueIdentifier.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_PtpInstanceNodeStaticModel_clockIdentity_get(swigCPtr);
      UniqueIdentifier ret = (cPtr == IntPtr.Zero) ? null : new UniqueIdentifier(cPtr, false);
      return ret;
    } 
  }

  public PtpInstanceFlags flags {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_PtpInstanceNodeStaticModel_flags_set(swigCPtr, PtpInstanceFlags.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_PtpInstanceNodeStaticModel_flags_get(swigCPtr);
      PtpInstanceFlags ret = (cPtr == IntPtr.Zero) ? null : new PtpInstanceFlags(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// The ushort passes through unchanged in both directions.
  /// </summary>
  public ushort numberOfControls {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_PtpInstanceNodeStaticModel_numberOfControls_set(swigCPtr, value);
    } 
    get {
      ushort ret = avdeccPINVOKE.la_avdecc_entity_model_PtpInstanceNodeStaticModel_numberOfControls_get(swigCPtr);
      return ret;
    } 
  }

  public ushort baseControl {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_PtpInstanceNodeStaticModel_baseControl_set(swigCPtr, value);
    } 
    get {
      ushort ret = avdeccPINVOKE.la_avdecc_entity_model_PtpInstanceNodeStaticModel_baseControl_get(swigCPtr);
      return ret;
    } 
  }

  public ushort numberOfPtpPorts {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_PtpInstanceNodeStaticModel_numberOfPtpPorts_set(swigCPtr, value);
    } 
    get {
      ushort ret = avdeccPINVOKE.la_avdecc_entity_model_PtpInstanceNodeStaticModel_numberOfPtpPorts_get(swigCPtr);
      return ret;
    } 
  }

  public ushort basePtpPort {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_PtpInstanceNodeStaticModel_basePtpPort_set(swigCPtr, value);
    } 
    get {
      ushort ret = avdeccPINVOKE.la_avdecc_entity_model_PtpInstanceNodeStaticModel_basePtpPort_get(swigCPtr);
      return ret;
    } 
  }

  public PtpInstanceNodeStaticModel() : this(avdeccPINVOKE.new_la_avdecc_entity_model_PtpInstanceNodeStaticModel__SWIG_0(), true) {
  }

  /// <summary>
  /// The native side copies other into a new object owned by this wrapper; a native failure is
  /// rethrown right after the call.
  /// </summary>
  public PtpInstanceNodeStaticModel(PtpInstanceNodeStaticModel other) : this(avdeccPINVOKE.new_la_avdecc_entity_model_PtpInstanceNodeStaticModel__SWIG_1(PtpInstanceNodeStaticModel.getCPtr(other)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

}

/// <summary>
/// Groups one PTP instance's static and dynamic models with its control and port maps; every member
/// is a native struct reached through a borrowed wrapper.
/// </summary>
public class PtpInstanceTree : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PtpInstanceTree(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PtpInstanceTree obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(PtpInstanceTree obj) {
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

  ~PtpInstanceTree() {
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
          avdeccPINVOKE.delete_la_avdecc_entity_model_PtpInstanceTree(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The map wrapper does not own its native map, so disposing it leaves the tree intact.
  /// </summary>
  public ControlNodeModelMap controlModels {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_PtpInstanceTree_controlModels_set(swigCPtr, ControlNodeModelMap.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_PtpInstanceTree_controlModels_get(swigCPtr);
      ControlNodeModelMap ret = (cPtr == IntPtr.Zero) ? null : new ControlNodeModelMap(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Setting passes the new map's handle to the native setter.
  /// </summary>
  public PtpPortNodeModelMap ptpPortModels {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_PtpInstanceTree_ptpPortModels_set(swigCPtr, PtpPortNodeModelMap.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_PtpInstanceTree_ptpPortModels_get(swigCPtr);
      PtpPortNodeModelMap ret = (cPtr == IntPtr.Zero) ? null : new PtpPortNodeModelMap(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// The getter wraps the tree's embedded static model without ownership; to hold it apart from the
  /// tree, use the copy constructor of PtpInstanceNodeStaticModel.
  /// </summary>
  public PtpInstanceNodeStaticModel staticModel {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_PtpInstanceTree_staticModel_set(swigCPtr, PtpInstanceNodeStaticModel.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_PtpInstanceTree_staticModel_get(swigCPtr);
      PtpInstanceNodeStaticModel ret = (cPtr == IntPtr.Zero) ? null : new PtpInstanceNodeStaticModel(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Same handling as staticModel, but for the dynamic part that carries the name.
  /// </summary>
  public PtpInstanceNodeDynamicModel dynamicModel {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_PtpInstanceTree_dynamicModel_set(swigCPtr, PtpInstanceNodeDynamicModel.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_PtpInstanceTree_dynamicModel_get(swigCPtr);
      PtpInstanceNodeDynamicModel ret = (cPtr == IntPtr.Zero) ? null : new PtpInstanceNodeDynamicModel(cPtr, false);
      return ret;
    } 
  }

  public PtpInstanceTree() : this(avdeccPINVOKE.new_la_avdecc_entity_model_PtpInstanceTree__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies the whole native tree, maps and both models included, into a new object that this
  /// wrapper owns.
  /// </summary>
  public PtpInstanceTree(PtpInstanceTree other) : this(avdeccPINVOKE.new_la_avdecc_entity_model_PtpInstanceTree__SWIG_1(PtpInstanceTree.getCPtr(other)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

}

/// <summary>
/// Wrapper for a native PTP port descriptor, routed through avdeccEntityModelPINVOKE with the same
/// ownership rules as MilanInfo.
/// </summary>
public class PtpPortDescriptor : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PtpPortDescriptor(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PtpPortDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(PtpPortDescriptor obj) {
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

  ~PtpPortDescriptor() {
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
          avdeccEntityModelPINVOKE.delete_la_avdecc_entity_model_PtpPortDescriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public AvdeccFixedString objectName {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_PtpPortDescriptor_objectName_set(swigCPtr, AvdeccFixedString.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccEntityModelPINVOKE.la_avdecc_entity_model_PtpPortDescriptor_objectName_get(swigCPtr);
      AvdeccFixedString ret = (cPtr == IntPtr.Zero) ? null : new AvdeccFixedString(cPtr, false);
      return ret;
    } 
  }

  public LocalizedStringReference localizedDescription {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_PtpPortDescriptor_localizedDescription_set(swigCPtr, LocalizedStringReference.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccEntityModelPINVOKE.la_avdecc_entity_model_PtpPortDescriptor_localizedDescription_get(swigCPtr);
      LocalizedStringReference ret = (cPtr == IntPtr.Zero) ? null : new LocalizedStringReference(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Stored as a ushort; the managed side does not check it against the instance's port count.
  /// </summary>
  public ushort portNumber {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_PtpPortDescriptor_portNumber_set(swigCPtr, value);
    } 
    get {
      ushort ret = avdeccEntityModelPINVOKE.la_avdecc_entity_model_PtpPortDescriptor_portNumber_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The enum travels as a ushort in both directions.
  /// </summary>
  public PtpPortType portType {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_PtpPortDescriptor_portType_set(swigCPtr, (ushort)value);
    } 
    get {
      // C# casts any ushort to the enum, so a native value with no matching PtpPortType member
      // still comes back as that raw number.
      PtpPortType ret = (PtpPortType)avdeccEntityModelPINVOKE.la_avdecc_entity_model_PtpPortDescriptor_portType_get(swigCPtr);
      return ret;
    } 
  }

  public PtpPortFlags flags {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_PtpPortDescriptor_flags_set(swigCPtr, PtpPortFlags.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccEntityModelPINVOKE.la_avdecc_entity_model_PtpPortDescriptor_flags_get(swigCPtr);
      PtpPortFlags ret = (cPtr == IntPtr.Zero) ? null : new PtpPortFlags(cPtr, false);
      return ret;
    } 
  }

  public ushort avbInterfaceIndex {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_PtpPortDescriptor_avbInterfaceIndex_set(swigCPtr, value);
    } 
    get {
      ushort ret = avdeccEntityModelPINVOKE.la_avdecc_entity_model_PtpPortDescriptor_avbInterfaceIndex_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The getter returns a borrowed MacAddress wrapper over the native field, and a zero pointer
  /// comes back as null.
  /// </summary>
  public MacAddress profileIdentifier {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_PtpPortDescriptor_profileIdentifier_set(swigCPtr, MacAddress.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccEntityModelPINVOKE.la_avdecc_entity_model_PtpPortDescriptor_profileIdentifier_get(swigCPtr);
      MacAddress ret = (cPtr == IntPtr.Zero) ? null : new MacAddress(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// The native descriptor created here is owned by this wrapper and freed on disposal.
  /// </summary>
  public PtpPortDescriptor() : this(avdeccEntityModelPINVOKE.new_la_avdecc_entity_model_PtpPortDescriptor(), true) {
  }

}

}
