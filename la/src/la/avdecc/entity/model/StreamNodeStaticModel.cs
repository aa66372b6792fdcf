/*
 * Wraps the native static description of a stream node. It covers a localized description
 * reference, clock domain and AVB interface indexes, flags, buffer length, the format set and
 * redundant stream indexes. It also holds three numbered backup talker slots and a separate
 * backed-up talker. Numeric properties are copied by value through avdeccPINVOKE on every access,
 * so reading a property twice makes two native calls. Object properties return non-owning
 * wrappers, and their setters pass the argument's handle. Ownership and disposal follow the same
 * flag-and-handle rule as the other model wrappers.
 */
namespace la.avdecc.entity.model {

using System;
using System.Runtime.InteropServices;

public class StreamNodeStaticModel : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object. It is cleared first so the delete runs once.
  /// </summary>
  protected bool swigCMemOwn;

  internal StreamNodeStaticModel(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StreamNodeStaticModel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers ownership to the caller. It throws when this wrapper does not own the object and
  /// otherwise returns the handle captured before Dispose zeroes it.
  /// </summary>
  internal static HandleRef swigRelease(StreamNodeStaticModel obj) {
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
  /// The finalizer takes the same path as Dispose, and the zero-handle check makes a later second
  /// call do nothing.
  /// </summary>
  ~StreamNodeStaticModel() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock serializes disposal. The flag is cleared before the native delete, so a repeated call
  /// cannot free the object twice.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccPINVOKE.delete_la_avdecc_entity_model_StreamNodeStaticModel(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public LocalizedStringReference localizedDescription {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_StreamNodeStaticModel_localizedDescription_set(swigCPtr, LocalizedStringReference.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_StreamNodeStaticModel_localizedDescription_get(swigCPtr);
      // The wrapper is created without ownership, so disposing the returned reference never frees
      // native memory. A zero pointer yields null.
      return (cPtr == IntPtr.Zero) ? null : new LocalizedStringReference(cPtr, false);
    } 
  }

  public ushort clockDomainIndex {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_StreamNodeStaticModel_clockDomainIndex_set(swigCPtr, value);
    } 
    get {
      // A ushort crosses unchanged, so the whole range from 0 to 65535 round-trips.
      return avdeccPINVOKE.la_avdecc_entity_model_StreamNodeStaticModel_clockDomainIndex_get(swigCPtr);
    } 
  }

  public StreamFlags streamFlags {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_StreamNodeStaticModel_streamFlags_set(swigCPtr, StreamFlags.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_StreamNodeStaticModel_streamFlags_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new StreamFlags(cPtr, false);
    } 
  }

  /// <summary>
  /// This is slot 0 of three backup talker entries. Each slot is split into a UniqueIdentifier
  /// property and a ushort property, with the suffixes _0, _1 and _2.
  /// </summary>
  public UniqueIdentifier backupTalkerEntityID_0 {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_StreamNodeStaticModel_backupTalkerEntityID_0_set(swigCPtr, UniqueIdentifier.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_StreamNodeStaticModel_backupTalkerEntityID_0_get(swigCPtr);
      // A zero pointer yields null; any other pointer gets a non-owning UniqueIdentifier.
      return (cPtr == IntPtr.Zero) ? null : new UniqueIdentifier(cPtr, false);
    } 
  }

  public ushort backupTalkerUniqueID_0 {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_StreamNodeStaticModel_backupTalkerUniqueID_0_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_StreamNodeStaticModel_backupTalkerUniqueID_0_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Slot 1 follows the same pattern as slot 0.
  /// </summary>
  public UniqueIdentifier backupTalkerEntityID_1 {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_StreamNodeStaticModel_backupTalkerEntityID_1_set(swigCPtr, UniqueIdentifier.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_StreamNodeStaticModel_backupTalkerEntityID_1_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new UniqueIdentifier(cPtr, false);
    } 
  }

  public ushort backupTalkerUniqueID_1 {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_StreamNodeStaticModel_backupTalkerUniqueID_1_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_StreamNodeStaticModel_backupTalkerUniqueID_1_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Slot 2 is the last numbered slot.
  /// </summary>
  public UniqueIdentifier backupTalkerEntityID_2 {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_StreamNodeStaticModel_backupTalkerEntityID_2_set(swigCPtr, UniqueIdentifier.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_StreamNodeStaticModel_backupTalkerEntityID_2_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new UniqueIdentifier(cPtr, false);
    } 
  }

  public ushort backupTalkerUniqueID_2 {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_StreamNodeStaticModel_backupTalkerUniqueID_2_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_StreamNodeStaticModel_backupTalkerUniqueID_2_get(swigCPtr);
    } 
  }

  /// <summary>
  /// This entry is separate from the numbered slots; its ushort partner is backedupTalkerUnique.
  /// </summary>
  public UniqueIdentifier backedupTalkerEntityID {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_StreamNodeStaticModel_backedupTalkerEntityID_set(swigCPtr, UniqueIdentifier.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_StreamNodeStaticModel_backedupTalkerEntityID_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new UniqueIdentifier(cPtr, false);
    } 
  }

  public ushort backedupTalkerUnique {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_StreamNodeStaticModel_backedupTalkerUnique_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_StreamNodeStaticModel_backedupTalkerUnique_get(swigCPtr);
    } 
  }

  public ushort avbInterfaceIndex {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_StreamNodeStaticModel_avbInterfaceIndex_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_StreamNodeStaticModel_avbInterfaceIndex_get(swigCPtr);
    } 
  }

  /// <summary>
  /// A uint crosses unchanged, so values from 0 to 4294967295 round-trip.
  /// </summary>
  public uint bufferLength {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_StreamNodeStaticModel_bufferLength_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_StreamNodeStaticModel_bufferLength_get(swigCPtr);
    } 
  }

  public StreamFormatSet formats {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_StreamNodeStaticModel_formats_set(swigCPtr, StreamFormatSet.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_StreamNodeStaticModel_formats_get(swigCPtr);
      // The set wrapper is non-owning, so disposing it does not free the native set.
      return (cPtr == IntPtr.Zero) ? null : new StreamFormatSet(cPtr, false);
    } 
  }

  public RedundantStreamIndexSet redundantStreams {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_StreamNodeStaticModel_redundantStreams_set(swigCPtr, RedundantStreamIndexSet.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_StreamNodeStaticModel_redundantStreams_get(swigCPtr);
      // A zero pointer yields null; otherwise a non-owning index-set wrapper is returned.
      return (cPtr == IntPtr.Zero) ? null : new RedundantStreamIndexSet(cPtr, false);
    } 
  }

  public StreamNodeStaticModel() : this(avdeccPINVOKE.new_la_avdecc_entity_model_StreamNodeStaticModel__SWIG_0(), true) {
  }

  /// <summary>
  /// A null argument is sent as a zero handle; any exception the native copy recorded is rethrown.
  /// </summary>
  public StreamNodeStaticModel(StreamNodeStaticModel other) : this(avdeccPINVOKE.new_la_avdecc_entity_model_StreamNodeStaticModel__SWIG_1(StreamNodeStaticModel.getCPtr(other)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
