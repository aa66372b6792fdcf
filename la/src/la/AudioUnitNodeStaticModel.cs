/*
 * Wraps a native audio-unit node record in a managed object. Each property getter and setter
 * forwards straight to a native accessor through avdeccPINVOKE, using the handle in swigCPtr, so
 * nothing is cached on the managed side. Whether this object frees that native record depends on
 * swigCMemOwn, which is set at construction. The public constructors create a new native record
 * and own it, while the internal constructor can wrap memory owned elsewhere. Dispose, the
 * finalizer and swigRelease all go through Dispose(bool), which frees the record only when it is
 * owned and then zeroes the handle.
 */
namespace la {
namespace avdecc {
namespace entity {
namespace model {

using System;
using System.Runtime.InteropServices;

public class AudioUnitNodeStaticModel : global::System.IDisposable {
  /// <summary>
  /// Pairs this wrapper with the native pointer. Passing a HandleRef rather than a raw IntPtr keeps
  /// the wrapper reachable for the length of each native call, so the finalizer cannot free the
  /// record in the middle of a call.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native record. It is false for wrappers over memory another
  /// object owns, such as the wrappers that property getters in these files hand out.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Takes the pointer as given and does not check it for zero; a zero pointer yields a wrapper
  /// whose Dispose does nothing.
  /// </summary>
  internal AudioUnitNodeStaticModel(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object to native calls; a null argument becomes a zero handle,
  /// which reaches native code as a null pointer.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(AudioUnitNodeStaticModel obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands ownership of the native record to the caller. The flag is cleared before Dispose, so
  /// Dispose zeroes the handle without deleting the record, and the saved handle is returned. After
  /// this the wrapper no longer points at anything. A wrapper that does not own its memory throws
  /// instead, so ownership cannot be given away twice.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef swigRelease(AudioUnitNodeStaticModel obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
      global::System.Runtime.InteropServices.HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    }
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization; it takes the
  /// same path, so an owned record is still freed.
  /// </summary>
  ~AudioUnitNodeStaticModel() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock serializes this with a concurrent call from another thread or from the finalizer.
  /// Checking for a zero handle makes a second call a no-op. The flag is cleared before the delete,
  /// so the record is deleted at most once even if the delete throws.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccPINVOKE.delete_la_avdecc_entity_model_AudioUnitNodeStaticModel(swigCPtr);
        }
        // The handle is zeroed whether or not the record was owned, so a disposed non-owning
        // wrapper also stops reaching native memory.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The getter returns a non-owning wrapper over this native record's field, so disposing that
  /// wrapper frees nothing, and it should not be used after this object is disposed. Each read
  /// creates a new wrapper object, so two reads are never the same reference. The setter passes the
  /// value's handle, or a zero handle for null, to the native side.
  /// </summary>
  public LocalizedStringReference localizedDescription {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_localizedDescription_set(swigCPtr, LocalizedStringReference.getCPtr(value));
    } 
    get {
      // A zero pointer from the native side maps to null rather than to an empty wrapper.
      global::System.IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_localizedDescription_get(swigCPtr);
      return (cPtr == global::System.IntPtr.Zero) ? null : new LocalizedStringReference(cPtr, false);
    } 
  }

  /// <summary>
  /// Each ushort property reads or writes the native field on every access, so a read always shows
  /// the current native value, and the C# type limits values to 0 through 65535.
  /// </summary>
  public ushort clockDomainIndex {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_clockDomainIndex_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_clockDomainIndex_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Each kind of element has a number property and a base property, and each is set on its own; no
  /// code here checks one against the other.
  /// </summary>
  public ushort numberOfStreamInputPorts {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfStreamInputPorts_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfStreamInputPorts_get(swigCPtr);
    } 
  }

  public ushort baseStreamInputPort {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_baseStreamInputPort_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_baseStreamInputPort_get(swigCPtr);
    } 
  }

  public ushort numberOfStreamOutputPorts {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfStreamOutputPorts_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfStreamOutputPorts_get(swigCPtr);
    } 
  }

  public ushort baseStreamOutputPort {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_baseStreamOutputPort_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_baseStreamOutputPort_get(swigCPtr);
    } 
  }

  public ushort numberOfExternalInputPorts {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfExternalInputPorts_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfExternalInputPorts_get(swigCPtr);
    } 
  }

  public ushort baseExternalInputPort {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_baseExternalInputPort_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_baseExternalInputPort_get(swigCPtr);
    } 
  }

  public ushort numberOfExternalOutputPorts {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfExternalOutputPorts_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfExternalOutputPorts_get(swigCPtr);
    } 
  }

  public ushort baseExternalOutputPort {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_baseExternalOutputPort_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_baseExternalOutputPort_get(swigCPtr);
    } 
  }

  public ushort numberOfInternalInputPorts {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfInternalInputPorts_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfInternalInputPorts_get(swigCPtr);
    } 
  }

  public ushort baseInternalInputPort {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_baseInternalInputPort_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_baseInternalInputPort_get(swigCPtr);
    } 
  }

  public ushort numberOfInternalOutputPorts {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfInternalOutputPorts_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfInternalOutputPorts_get(swigCPtr);
    } 
  }

  public ushort baseInternalOutputPort {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_baseInternalOutputPort_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_baseInternalOutputPort_get(swigCPtr);
    } 
  }

  public ushort numberOfControls {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfControls_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfControls_get(swigCPtr);
    } 
  }

  public ushort baseControl {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_baseControl_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_baseControl_get(swigCPtr);
    } 
  }

  public ushort numberOfSignalSelectors {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfSignalSelectors_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfSignalSelectors_get(swigCPtr);
    } 
  }

  public ushort baseSignalSelector {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_baseSignalSelector_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_baseSignalSelector_get(swigCPtr);
    } 
  }

  public ushort numberOfMixers {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfMixers_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfMixers_get(swigCPtr);
    } 
  }

  public ushort baseMixer {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_baseMixer_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_baseMixer_get(swigCPtr);
    } 
  }

  public ushort numberOfMatrices {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfMatrices_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfMatrices_get(swigCPtr);
    } 
  }

  public ushort baseMatrix {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_baseMatrix_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_baseMatrix_get(swigCPtr);
    } 
  }

  public ushort numberOfSplitters {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfSplitters_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfSplitters_get(swigCPtr);
    } 
  }

  public ushort baseSplitter {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_baseSplitter_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_baseSplitter_get(swigCPtr);
    } 
  }

  public ushort numberOfCombiners {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfCombiners_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfCombiners_get(swigCPtr);
    } 
  }

  public ushort baseCombiner {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_baseCombiner_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_baseCombiner_get(swigCPtr);
    } 
  }

  public ushort numberOfDemultiplexers {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfDemultiplexers_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfDemultiplexers_get(swigCPtr);
    } 
  }

  public ushort baseDemultiplexer {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_baseDemultiplexer_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_baseDemultiplexer_get(swigCPtr);
    } 
  }

  public ushort numberOfMultiplexers {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfMultiplexers_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfMultiplexers_get(swigCPtr);
    } 
  }

  public ushort baseMultiplexer {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_baseMultiplexer_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_baseMultiplexer_get(swigCPtr);
    } 
  }

  public ushort numberOfTranscoders {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfTranscoders_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfTranscoders_get(swigCPtr);
    } 
  }

  public ushort baseTranscoder {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_baseTranscoder_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_baseTranscoder_get(swigCPtr);
    } 
  }

  public ushort numberOfControlBlocks {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfControlBlocks_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfControlBlocks_get(swigCPtr);
    } 
  }

  public ushort baseControlBlock {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_baseControlBlock_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_baseControlBlock_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Uses the same non-owning pattern as localizedDescription: the returned set wraps native memory
  /// reached through this record and is read fresh on each access.
  /// </summary>
  public SamplingRateSet samplingRates {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_samplingRates_set(swigCPtr, SamplingRateSet.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_AudioUnitNodeStaticModel_samplingRates_get(swigCPtr);
      return (cPtr == global::System.IntPtr.Zero) ? null : new SamplingRateSet(cPtr, false);
    } 
  }

  /// <summary>
  /// Creates a fresh native record and owns it, so Dispose or the finalizer will delete it.
  /// </summary>
  public AudioUnitNodeStaticModel() : this(avdeccPINVOKE.new_la_avdecc_entity_model_AudioUnitNodeStaticModel__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies the native record of other into a new owned record; a null other is passed as a zero
  /// handle. The pending-exception check turns an error that the native side recorded during the
  /// copy into a managed exception.
  /// </summary>
  public AudioUnitNodeStaticModel(AudioUnitNodeStaticModel other) : this(avdeccPINVOKE.new_la_avdecc_entity_model_AudioUnitNodeStaticModel__SWIG_1(AudioUnitNodeStaticModel.getCPtr(other)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
}
}
}
