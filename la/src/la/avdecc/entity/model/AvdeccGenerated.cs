/*
 * Exposes native entity-model structures to C# as disposable wrapper classes. Each wrapper holds a
 * handle to one native object and forwards every property read and write to a native entry point
 * through platform invoke. A wrapper built by a public constructor owns its native object and
 * frees it on Dispose or finalization. A wrapper returned by a property getter only borrows a
 * pointer and frees nothing. AvbInterfaceNodeModels pairs a static model with a dynamic model, and
 * the dynamic model's optional members travel through Opt holder types in which null stands for an
 * empty optional. Copy constructors, Equals and the optional accessors check a pending-exception
 * slot after the native call and rethrow anything the native side recorded.
 */
using System;
using System.Runtime.InteropServices;

namespace la.avdecc.entity.model {
/// <summary>
/// Wraps one native interface descriptor through avdeccEntityModelPINVOKE. Once Dispose has run,
/// the handle is zero and later property calls pass that zero handle to native code.
/// </summary>
public class AvbInterfaceDescriptor : IDisposable {
  /// <summary>
  /// Handle to the native object. HandleRef names this wrapper as its owner, which keeps the
  /// managed object from being collected while a native call that received the handle is still
  /// running. It is replaced by a zero handle on disposal.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. It is cleared before the delete or the
  /// release, so the native object is deleted at most once through this wrapper.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer. With cMemoryOwn true, this wrapper decides when the native
  /// object dies; with false, its lifetime stays with whoever allocated it. The property getters in
  /// this file pass false.
  /// </summary>
  internal AvbInterfaceDescriptor(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object to native calls. A null wrapper becomes a zero handle,
  /// which is how setters and copy constructors send a null pointer to native code.
  /// </summary>
  internal static HandleRef getCPtr(AvbInterfaceDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands ownership of the native object to the caller. The flag is cleared first, so the
  /// following Dispose only zeroes the handle instead of deleting, and the captured handle still
  /// refers to live memory. It throws for a borrowed wrapper, because releasing memory it never
  /// owned would leave two parties treating it as theirs. Null yields a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(AvbInterfaceDescriptor obj) {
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
  /// Runs only for wrappers that were never disposed, and on the finalizer thread, which can race
  /// with a user thread. Dispose(bool) takes a lock for that reason.
  /// </summary>
  ~AvbInterfaceDescriptor() {
    Dispose(false);
  }

  /// <summary>
  /// Suppressing finalization after an explicit dispose stops the finalizer from running a second
  /// pass later.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Safe to repeat: a second call finds a zero handle and returns. The lock serializes this method
  /// between the finalizer thread and user threads. For example, disposing a borrowed objectName
  /// wrapper only zeroes its handle and leaves the native string alone, while disposing an owned
  /// descriptor deletes it once and then zeroes the handle.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccEntityModelPINVOKE.delete_la_avdecc_entity_model_AvbInterfaceDescriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The getter returns a borrowed wrapper around the pointer from the native getter, or null when
  /// that pointer is zero, so disposing the result frees nothing. The setter passes value's handle,
  /// so a null value arrives as a zero pointer.
  /// </summary>
  public AvdeccFixedString objectName {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvbInterfaceDescriptor_objectName_set(swigCPtr, AvdeccFixedString.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvbInterfaceDescriptor_objectName_get(swigCPtr);
      AvdeccFixedString ret = (cPtr == IntPtr.Zero) ? null : new AvdeccFixedString(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Each read creates a new wrapper object, so two reads of the same field are never
  /// reference-equal. Compare contents instead of references.
  /// </summary>
  public LocalizedStringReference localizedDescription {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvbInterfaceDescriptor_localizedDescription_set(swigCPtr, LocalizedStringReference.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvbInterfaceDescriptor_localizedDescription_get(swigCPtr);
      LocalizedStringReference ret = (cPtr == IntPtr.Zero) ? null : new LocalizedStringReference(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Same borrowed-wrapper rule as objectName: the MacAddress returned here carries only the
  /// pointer from the native getter.
  /// </summary>
  public MacAddress macAddress {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvbInterfaceDescriptor_macAddress_set(swigCPtr, MacAddress.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvbInterfaceDescriptor_macAddress_get(swigCPtr);
      MacAddress ret = (cPtr == IntPtr.Zero) ? null : new MacAddress(cPtr, false);
      return ret;
    } 
  }

  public AvbInterfaceFlags interfaceFlags {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvbInterfaceDescriptor_interfaceFlags_set(swigCPtr, AvbInterfaceFlags.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvbInterfaceDescriptor_interfaceFlags_get(swigCPtr);
      AvbInterfaceFlags ret = (cPtr == IntPtr.Zero) ? null : new AvbInterfaceFlags(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// A zero pointer from native code yields null rather than a wrapper, so callers should handle a
  /// null result.
  /// </summary>
  public UniqueIdentifier clockIdentity {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvbInterfaceDescriptor_clockIdentity_set(swigCPtr, UniqueIdentifier.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvbInterfaceDescriptor_clockIdentity_get(swigCPtr);
      UniqueIdentifier ret = (cPtr == IntPtr.Zero) ? null : new UniqueIdentifier(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Numeric fields are marshalled by value, with no wrapper or ownership involved. Every read is a
  /// separate native call, so keep the value locally when it is read repeatedly.
  /// </summary>
  public byte priority1 {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvbInterfaceDescriptor_priority1_set(swigCPtr, value);
    } 
    get {
      byte ret = avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvbInterfaceDescriptor_priority1_get(swigCPtr);
      return ret;
    } 
  }

  public byte clockClass {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvbInterfaceDescriptor_clockClass_set(swigCPtr, value);
    } 
    get {
      byte ret = avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvbInterfaceDescriptor_clockClass_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// This field is a ushort rather than a byte, so values from 0 to 65535 cross the boundary
  /// unchanged.
  /// </summary>
  public ushort offsetScaledLogVariance {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvbInterfaceDescriptor_offsetScaledLogVariance_set(swigCPtr, value);
    } 
    get {
      ushort ret = avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvbInterfaceDescriptor_offsetScaledLogVariance_get(swigCPtr);
      return ret;
    } 
  }

  public byte clockAccuracy {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvbInterfaceDescriptor_clockAccuracy_set(swigCPtr, value);
    } 
    get {
      byte ret = avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvbInterfaceDescriptor_clockAccuracy_get(swigCPtr);
      return ret;
    } 
  }

  public byte priority2 {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvbInterfaceDescriptor_priority2_set(swigCPtr, value);
    } 
    get {
      byte ret = avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvbInterfaceDescriptor_priority2_get(swigCPtr);
      return ret;
    } 
  }

  public byte domainNumber {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvbInterfaceDescriptor_domainNumber_set(swigCPtr, value);
    } 
    get {
      byte ret = avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvbInterfaceDescriptor_domainNumber_get(swigCPtr);
      return ret;
    } 
  }

  public byte logSyncInterval {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvbInterfaceDescriptor_logSyncInterval_set(swigCPtr, value);
    } 
    get {
      byte ret = avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvbInterfaceDescriptor_logSyncInterval_get(swigCPtr);
      return ret;
    } 
  }

  public byte logAnnounceInterval {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvbInterfaceDescriptor_logAnnounceInterval_set(swigCPtr, value);
    } 
    get {
      byte ret = avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvbInterfaceDescriptor_logAnnounceInterval_get(swigCPtr);
      return ret;
    } 
  }

  public byte logPDelayInterval {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvbInterfaceDescriptor_logPDelayInterval_set(swigCPtr, value);
    } 
    get {
      byte ret = avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvbInterfaceDescriptor_logPDelayInterval_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Like the other numeric fields, the port number is written straight into the native object by
  /// value.
  /// </summary>
  public ushort portNumber {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvbInterfaceDescriptor_portNumber_set(swigCPtr, value);
    } 
    get {
      ushort ret = avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvbInterfaceDescriptor_portNumber_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a new native descriptor and owns it, so this wrapper frees it on Dispose or, failing
  /// that, in the finalizer.
  /// </summary>
  public AvbInterfaceDescriptor() : this(avdeccEntityModelPINVOKE.new_la_avdecc_entity_model_AvbInterfaceDescriptor(), true) {
  }

}

}
namespace la.avdecc.entity.model {
/// <summary>
/// Uses the same ownership scheme as AvbInterfaceDescriptor, but its native entry points are
/// reached through avdeccPINVOKE.
/// </summary>
public class AvbInterfaceInfo : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal AvbInterfaceInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AvbInterfaceInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers ownership exactly as AvbInterfaceDescriptor.swigRelease does: it throws for a
  /// borrowed wrapper, and clears the flag before Dispose so the native object survives for the
  /// caller.
  /// </summary>
  internal static HandleRef swigRelease(AvbInterfaceInfo obj) {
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

  ~AvbInterfaceInfo() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Deletes the native object only while swigCMemOwn is set, then forgets the pointer, so repeated
  /// calls are harmless.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccPINVOKE.delete_la_avdecc_entity_model_AvbInterfaceInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The propagation delay crosses the boundary as a plain uint value.
  /// </summary>
  public uint propagationDelay {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AvbInterfaceInfo_propagationDelay_set(swigCPtr, value);
    } 
    get {
      uint ret = avdeccPINVOKE.la_avdecc_entity_model_AvbInterfaceInfo_propagationDelay_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The getter hands back a borrowed flags wrapper, or null for a zero pointer.
  /// </summary>
  public AvbInfoFlags flags {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AvbInterfaceInfo_flags_set(swigCPtr, AvbInfoFlags.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_AvbInterfaceInfo_flags_get(swigCPtr);
      AvbInfoFlags ret = (cPtr == IntPtr.Zero) ? null : new AvbInfoFlags(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// The returned vector wrapper carries the pointer from the native getter, so operations through
  /// it apply to whatever native vector that pointer designates. Because it is borrowed, disposing
  /// it frees nothing.
  /// </summary>
  public MsrpMappingVector mappings {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AvbInterfaceInfo_mappings_set(swigCPtr, MsrpMappingVector.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_AvbInterfaceInfo_mappings_get(swigCPtr);
      MsrpMappingVector ret = (cPtr == IntPtr.Zero) ? null : new MsrpMappingVector(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Creates and owns an empty native AvbInterfaceInfo.
  /// </summary>
  public AvbInterfaceInfo() : this(avdeccPINVOKE.new_la_avdecc_entity_model_AvbInterfaceInfo__SWIG_0(), true) {
  }

  /// <summary>
  /// Builds an owned native copy of other. A null other is passed as a zero handle. Any exception
  /// the native side recorded during the copy is rethrown before the constructor returns.
  /// </summary>
  public AvbInterfaceInfo(AvbInterfaceInfo other) : this(avdeccPINVOKE.new_la_avdecc_entity_model_AvbInterfaceInfo__SWIG_1(AvbInterfaceInfo.getCPtr(other)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Compares native contents through the native Equals, then rethrows any recorded native
  /// exception. This overloads object.Equals rather than overriding it, so == and collections using
  /// default equality still compare wrapper references.
  /// </summary>
  public bool Equals(AvbInterfaceInfo other) {
    bool ret = avdeccPINVOKE.la_avdecc_entity_model_AvbInterfaceInfo_Equals(swigCPtr, AvbInterfaceInfo.getCPtr(other));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
namespace la.avdecc.entity.model {
/// <summary>
/// Holds runtime state for an interface. Plain fields use the same by-value and borrowed-wrapper
/// rules as the static model, while avbInterfaceInfo, asPath and counters are optional and go
/// through Opt holders.
/// </summary>
public class AvbInterfaceNodeDynamicModel : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal AvbInterfaceNodeDynamicModel(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AvbInterfaceNodeDynamicModel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws unless this wrapper owns its native object; otherwise it gives up ownership and returns
  /// the still-valid handle.
  /// </summary>
  internal static HandleRef swigRelease(AvbInterfaceNodeDynamicModel obj) {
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

  ~AvbInterfaceNodeDynamicModel() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// After disposal, later property accesses pass a zero handle to native code.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccPINVOKE.delete_la_avdecc_entity_model_AvbInterfaceNodeDynamicModel(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The object name is read and written through the same borrowed-wrapper path as in the
  /// descriptor.
  /// </summary>
  public AvdeccFixedString objectName {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AvbInterfaceNodeDynamicModel_objectName_set(swigCPtr, AvdeccFixedString.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_AvbInterfaceNodeDynamicModel_objectName_get(swigCPtr);
      AvdeccFixedString ret = (cPtr == IntPtr.Zero) ? null : new AvdeccFixedString(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// The getter returns null when native code returns a zero pointer, and otherwise a borrowed
  /// identifier wrapper.
  /// </summary>
  public UniqueIdentifier gptpGrandmasterID {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AvbInterfaceNodeDynamicModel_gptpGrandmasterID_set(swigCPtr, UniqueIdentifier.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_AvbInterfaceNodeDynamicModel_gptpGrandmasterID_get(swigCPtr);
      UniqueIdentifier ret = (cPtr == IntPtr.Zero) ? null : new UniqueIdentifier(cPtr, false);
      return ret;
    } 
  }

  public byte gptpDomainNumber {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AvbInterfaceNodeDynamicModel_gptpDomainNumber_set(swigCPtr, value);
    } 
    get {
      byte ret = avdeccPINVOKE.la_avdecc_entity_model_AvbInterfaceNodeDynamicModel_gptpDomainNumber_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The setter wraps a non-null value in a filled OptAvbInterfaceInfo and null in an empty one, so
  /// null reaches native code as an empty optional. The getter wraps the returned pointer without
  /// ownership, rethrows any recorded native exception, and then maps has_value() false to null.
  /// Example: set to null, then read, and the getter sees has_value() false and returns null.
  /// </summary>
  public AvbInterfaceInfo avbInterfaceInfo {
    set {
      OptAvbInterfaceInfo tmp_value = (value != null) ? new OptAvbInterfaceInfo(value) : new OptAvbInterfaceInfo();
      avdeccPINVOKE.la_avdecc_entity_model_AvbInterfaceNodeDynamicModel_avbInterfaceInfo_set(swigCPtr, OptAvbInterfaceInfo.getCPtr(tmp_value));
      if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      OptAvbInterfaceInfo tmp_value = new OptAvbInterfaceInfo(avdeccPINVOKE.la_avdecc_entity_model_AvbInterfaceNodeDynamicModel_avbInterfaceInfo_get(swigCPtr), false);
      if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();

      return tmp_value.has_value() ? tmp_value.value() : null;
    } 
  }

  /// <summary>
  /// Same optional mapping as avbInterfaceInfo, using OptAsPath: null is sent as an empty optional,
  /// and an empty optional is read back as null.
  /// </summary>
  public AsPath asPath {
    set {
      OptAsPath tmp_value = (value != null) ? new OptAsPath(value) : new OptAsPath();
      avdeccPINVOKE.la_avdecc_entity_model_AvbInterfaceNodeDynamicModel_asPath_set(swigCPtr, OptAsPath.getCPtr(tmp_value));
      if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      OptAsPath tmp_value = new OptAsPath(avdeccPINVOKE.la_avdecc_entity_model_AvbInterfaceNodeDynamicModel_asPath_get(swigCPtr), false);
      if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();

      return tmp_value.has_value() ? tmp_value.value() : null;
    } 
  }

  /// <summary>
  /// Counters follow the same optional pattern. Check the result for null before reading counters,
  /// because an empty native optional is returned as null.
  /// </summary>
  public AvbInterfaceCounters counters {
    set {
      OptAvbInterfaceCounters tmp_value = (value != null) ? new OptAvbInterfaceCounters(value) : new OptAvbInterfaceCounters();
      avdeccPINVOKE.la_avdecc_entity_model_AvbInterfaceNodeDynamicModel_counters_set(swigCPtr, OptAvbInterfaceCounters.getCPtr(tmp_value));
      if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      OptAvbInterfaceCounters tmp_value = new OptAvbInterfaceCounters(avdeccPINVOKE.la_avdecc_entity_model_AvbInterfaceNodeDynamicModel_counters_get(swigCPtr), false);
      if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();

      return tmp_value.has_value() ? tmp_value.value() : null;
    } 
  }

  /// <summary>
  /// Creates and owns a default native dynamic model.
  /// </summary>
  public AvbInterfaceNodeDynamicModel() : this(avdeccPINVOKE.new_la_avdecc_entity_model_AvbInterfaceNodeDynamicModel__SWIG_0(), true) {
  }

  /// <summary>
  /// Creates an owned native copy of other, then rethrows any exception the native copy recorded.
  /// </summary>
  public AvbInterfaceNodeDynamicModel(AvbInterfaceNodeDynamicModel other) : this(avdeccPINVOKE.new_la_avdecc_entity_model_AvbInterfaceNodeDynamicModel__SWIG_1(AvbInterfaceNodeDynamicModel.getCPtr(other)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
namespace la.avdecc.entity.model {
/// <summary>
/// Groups the static and dynamic models of one interface node.
/// </summary>
public class AvbInterfaceNodeModels : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal AvbInterfaceNodeModels(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AvbInterfaceNodeModels obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws for a borrowed wrapper; otherwise it releases ownership and returns the native handle
  /// for the caller to manage.
  /// </summary>
  internal static HandleRef swigRelease(AvbInterfaceNodeModels obj) {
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

  ~AvbInterfaceNodeModels() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Frees the native object only when this wrapper owns it.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccPINVOKE.delete_la_avdecc_entity_model_AvbInterfaceNodeModels(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The getter returns a borrowed wrapper around the native static-model pointer, so disposing it
  /// does not free the model. The setter passes value's handle, or a zero handle for null.
  /// </summary>
  public AvbInterfaceNodeStaticModel staticModel {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AvbInterfaceNodeModels_staticModel_set(swigCPtr, AvbInterfaceNodeStaticModel.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_AvbInterfaceNodeModels_staticModel_get(swigCPtr);
      AvbInterfaceNodeStaticModel ret = (cPtr == IntPtr.Zero) ? null : new AvbInterfaceNodeStaticModel(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Works like staticModel: reads give borrowed wrappers, and writes pass the argument's handle.
  /// </summary>
  public AvbInterfaceNodeDynamicModel dynamicModel {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AvbInterfaceNodeModels_dynamicModel_set(swigCPtr, AvbInterfaceNodeDynamicModel.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_AvbInterfaceNodeModels_dynamicModel_get(swigCPtr);
      AvbInterfaceNodeDynamicModel ret = (cPtr == IntPtr.Zero) ? null : new AvbInterfaceNodeDynamicModel(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Creates and owns a default native models pair.
  /// </summary>
  public AvbInterfaceNodeModels() : this(avdeccPINVOKE.new_la_avdecc_entity_model_AvbInterfaceNodeModels__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies other natively and takes ownership of the copy, rethrowing any recorded native
  /// exception.
  /// </summary>
  public AvbInterfaceNodeModels(AvbInterfaceNodeModels other) : this(avdeccPINVOKE.new_la_avdecc_entity_model_AvbInterfaceNodeModels__SWIG_1(AvbInterfaceNodeModels.getCPtr(other)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
namespace la.avdecc.entity.model {
/// <summary>
/// Carries the fixed properties of an interface and mirrors AvbInterfaceDescriptor's fields, but is
/// reached through avdeccPINVOKE and adds a copy constructor.
/// </summary>
public class AvbInterfaceNodeStaticModel : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal AvbInterfaceNodeStaticModel(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AvbInterfaceNodeStaticModel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Ownership can be handed over only when this wrapper owns the native object; the returned
  /// handle stays valid because Dispose skips the delete.
  /// </summary>
  internal static HandleRef swigRelease(AvbInterfaceNodeStaticModel obj) {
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

  ~AvbInterfaceNodeStaticModel() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Serialized with a lock; deletes the native object only while it is owned, then zeroes the
  /// handle so a second call does nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccPINVOKE.delete_la_avdecc_entity_model_AvbInterfaceNodeStaticModel(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The getter returns a borrowed wrapper, or null for a zero pointer; the setter passes value's
  /// handle.
  /// </summary>
  public LocalizedStringReference localizedDescription {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AvbInterfaceNodeStaticModel_localizedDescription_set(swigCPtr, LocalizedStringReference.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_AvbInterfaceNodeStaticModel_localizedDescription_get(swigCPtr);
      LocalizedStringReference ret = (cPtr == IntPtr.Zero) ? null : new LocalizedStringReference(cPtr, false);
      return ret;
    } 
  }

  public MacAddress macAddress {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AvbInterfaceNodeStaticModel_macAddress_set(swigCPtr, MacAddress.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_AvbInterfaceNodeStaticModel_macAddress_get(swigCPtr);
      MacAddress ret = (cPtr == IntPtr.Zero) ? null : new MacAddress(cPtr, false);
      return ret;
    } 
  }

  public AvbInterfaceFlags interfaceFlags {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AvbInterfaceNodeStaticModel_interfaceFlags_set(swigCPtr, AvbInterfaceFlags.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_AvbInterfaceNodeStaticModel_interfaceFlags_get(swigCPtr);
      AvbInterfaceFlags ret = (cPtr == IntPtr.Zero) ? null : new AvbInterfaceFlags(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// The clock identity comes back as a borrowed UniqueIdentifier, or null when native code returns
  /// a zero pointer.
  /// </summary>
  public UniqueIdentifier clockIdentity {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AvbInterfaceNodeStaticModel_clockIdentity_set(swigCPtr, UniqueIdentifier.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_AvbInterfaceNodeStaticModel_clockIdentity_get(swigCPtr);
      UniqueIdentifier ret = (cPtr == IntPtr.Zero) ? null : new UniqueIdentifier(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// The clock quality fields from here to portNumber are bytes or ushorts copied by value on every
  /// access.
  /// </summary>
  public byte priority1 {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AvbInterfaceNodeStaticModel_priority1_set(swigCPtr, value);
    } 
    get {
      byte ret = avdeccPINVOKE.la_avdecc_entity_model_AvbInterfaceNodeStaticModel_priority1_get(swigCPtr);
      return ret;
    } 
  }

  public byte clockClass {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AvbInterfaceNodeStaticModel_clockClass_set(swigCPtr, value);
    } 
    get {
      byte ret = avdeccPINVOKE.la_avdecc_entity_model_AvbInterfaceNodeStaticModel_clockClass_get(swigCPtr);
      return ret;
    } 
  }

  public ushort offsetScaledLogVariance {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AvbInterfaceNodeStaticModel_offsetScaledLogVariance_set(swigCPtr, value);
    } 
    get {
      ushort ret = avdeccPINVOKE.la_avdecc_entity_model_AvbInterfaceNodeStaticModel_offsetScaledLogVariance_get(swigCPtr);
      return ret;
    } 
  }

  public byte clockAccuracy {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AvbInterfaceNodeStaticModel_clockAccuracy_set(swigCPtr, value);
    } 
    get {
      byte ret = avdeccPINVOKE.la_avdecc_entity_model_AvbInterfaceNodeStaticModel_clockAccuracy_get(swigCPtr);
      return ret;
    } 
  }

  public byte priority2 {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AvbInterfaceNodeStaticModel_priority2_set(swigCPtr, value);
    } 
    get {
      byte ret = avdeccPINVOKE.la_avdecc_entity_model_AvbInterfaceNodeStaticModel_priority2_get(swigCPtr);
      return ret;
    } 
  }

  public byte domainNumber {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AvbInterfaceNodeStaticModel_domainNumber_set(swigCPtr, value);
    } 
    get {
      byte ret = avdeccPINVOKE.la_avdecc_entity_model_AvbInterfaceNodeStaticModel_domainNumber_get(swigCPtr);
      return ret;
    } 
  }

  public byte logSyncInterval {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AvbInterfaceNodeStaticModel_logSyncInterval_set(swigCPtr, value);
    } 
    get {
      byte ret = avdeccPINVOKE.la_avdecc_entity_model_AvbInterfaceNodeStaticModel_logSyncInterval_get(swigCPtr);
      return ret;
    } 
  }

  public byte logAnnounceInterval {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AvbInterfaceNodeStaticModel_logAnnounceInterval_set(swigCPtr, value);
    } 
    get {
      byte ret = avdeccPINVOKE.la_avdecc_entity_model_AvbInterfaceNodeStaticModel_logAnnounceInterval_get(swigCPtr);
      return ret;
    } 
  }

  public byte logPDelayInterval {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AvbInterfaceNodeStaticModel_logPDelayInterval_set(swigCPtr, value);
    } 
    get {
      byte ret = avdeccPINVOKE.la_avdecc_entity_model_AvbInterfaceNodeStaticModel_logPDelayInterval_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The port number is a ushort, so the full 0 to 65535 range passes through unchanged.
  /// </summary>
  public ushort portNumber {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AvbInterfaceNodeStaticModel_portNumber_set(swigCPtr, value);
    } 
    get {
      ushort ret = avdeccPINVOKE.la_avdecc_entity_model_AvbInterfaceNodeStaticModel_portNumber_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Creates and owns a default native static model.
  /// </summary>
  public AvbInterfaceNodeStaticModel() : this(avdeccPINVOKE.new_la_avdecc_entity_model_AvbInterfaceNodeStaticModel__SWIG_0(), true) {
  }

  /// <summary>
  /// Creates an owned native copy of other. A null other is passed as a zero handle, and any native
  /// exception is rethrown here.
  /// </summary>
  public AvbInterfaceNodeStaticModel(AvbInterfaceNodeStaticModel other) : this(avdeccPINVOKE.new_la_avdecc_entity_model_AvbInterfaceNodeStaticModel__SWIG_1(AvbInterfaceNodeStaticModel.getCPtr(other)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
