/*
 * Wraps a native configuration node, the widest node here. Besides its static and dynamic models,
 * it exposes fifteen child collections, among them audio units, stream inputs and outputs, jacks,
 * clock sources and domains, controls, timings and ptpInstances. Each property forwards swigCPtr
 * to avdeccControllerPINVOKE. Getters wrap the returned pointer in a new map object with false as
 * its ownership flag, or give null for a zero pointer; setters pass the value's handle from its
 * own getCPtr. Ownership of the node itself lives in swigCMemOwn, which the constructors,
 * swigRelease and Dispose all share.
 */
namespace la.avdecc.controller.model {

using System;
using System.Runtime.InteropServices;

public class ConfigurationNode : EntityModelNode {
  private HandleRef swigCPtr;

  /// <summary>
  /// Two pointers are kept from one native object: the base gets the upcast form, while swigCPtr
  /// keeps the configuration node's own. HandleRef keeps this wrapper reachable during native
  /// calls.
  /// </summary>
  internal ConfigurationNode(global::System.IntPtr cPtr, bool cMemoryOwn) : base(avdeccControllerPINVOKE.la_avdecc_controller_model_ConfigurationNode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns the stored handle without touching ownership. A null node yields a zero handle, which
  /// is what the setters of other classes pass along for a null value.
  /// </summary>
  internal static HandleRef getCPtr(ConfigurationNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers ownership out of this wrapper. It refuses with ApplicationException when the wrapper
  /// does not own the node. It takes the handle before Dispose zeroes swigCPtr, and it clears the
  /// flag first so that Dispose skips the native delete.
  /// </summary>
  internal static HandleRef swigRelease(ConfigurationNode obj) {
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
  /// Guarded by a lock on this object. The native delete runs only for a non-zero, owned handle,
  /// and the handle is zeroed afterwards so later calls do nothing but reach base.Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccControllerPINVOKE.delete_la_avdecc_controller_model_ConfigurationNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Reading twice yields two separate AudioUnitNodeMap objects over what the native side returns,
  /// so compare their contents rather than references.
  /// </summary>
  public AudioUnitNodeMap audioUnits {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_ConfigurationNode_audioUnits_set(swigCPtr, AudioUnitNodeMap.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_ConfigurationNode_audioUnits_get(swigCPtr);
      return (cPtr == global::System.IntPtr.Zero) ? null : new AudioUnitNodeMap(cPtr, false);
    } 
  }

  /// <summary>
  /// Inputs and outputs are separate properties with separate native accessors, so replacing
  /// streamInputs leaves streamOutputs as it was.
  /// </summary>
  public StreamInputNodeMap streamInputs {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_ConfigurationNode_streamInputs_set(swigCPtr, StreamInputNodeMap.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_ConfigurationNode_streamInputs_get(swigCPtr);
      return (cPtr == global::System.IntPtr.Zero) ? null : new StreamInputNodeMap(cPtr, false);
    } 
  }

  public StreamOutputNodeMap streamOutputs {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_ConfigurationNode_streamOutputs_set(swigCPtr, StreamOutputNodeMap.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_ConfigurationNode_streamOutputs_get(swigCPtr);
      return (cPtr == global::System.IntPtr.Zero) ? null : new StreamOutputNodeMap(cPtr, false);
    } 
  }

  /// <summary>
  /// Jack inputs and outputs follow the same split: each has its own map type and its own pair of
  /// native get and set calls.
  /// </summary>
  public JackInputNodeMap jackInputs {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_ConfigurationNode_jackInputs_set(swigCPtr, JackInputNodeMap.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_ConfigurationNode_jackInputs_get(swigCPtr);
      return (cPtr == global::System.IntPtr.Zero) ? null : new JackInputNodeMap(cPtr, false);
    } 
  }

  public JackOutputNodeMap jackOutputs {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_ConfigurationNode_jackOutputs_set(swigCPtr, JackOutputNodeMap.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_ConfigurationNode_jackOutputs_get(swigCPtr);
      return (cPtr == global::System.IntPtr.Zero) ? null : new JackOutputNodeMap(cPtr, false);
    } 
  }

  public AvbInterfaceNodeMap avbInterfaces {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_ConfigurationNode_avbInterfaces_set(swigCPtr, AvbInterfaceNodeMap.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_ConfigurationNode_avbInterfaces_get(swigCPtr);
      return (cPtr == global::System.IntPtr.Zero) ? null : new AvbInterfaceNodeMap(cPtr, false);
    } 
  }

  /// <summary>
  /// A zero pointer from the native getter comes back as null, so code walking clockSources must
  /// handle null before iterating.
  /// </summary>
  public ClockSourceNodeMap clockSources {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_ConfigurationNode_clockSources_set(swigCPtr, ClockSourceNodeMap.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_ConfigurationNode_clockSources_get(swigCPtr);
      return (cPtr == global::System.IntPtr.Zero) ? null : new ClockSourceNodeMap(cPtr, false);
    } 
  }

  public MemoryObjectNodeMap memoryObjects {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_ConfigurationNode_memoryObjects_set(swigCPtr, MemoryObjectNodeMap.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_ConfigurationNode_memoryObjects_get(swigCPtr);
      return (cPtr == global::System.IntPtr.Zero) ? null : new MemoryObjectNodeMap(cPtr, false);
    } 
  }

  public LocaleNodeMap locales {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_ConfigurationNode_locales_set(swigCPtr, LocaleNodeMap.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_ConfigurationNode_locales_get(swigCPtr);
      return (cPtr == global::System.IntPtr.Zero) ? null : new LocaleNodeMap(cPtr, false);
    } 
  }

  /// <summary>
  /// Uses the same ControlNodeMap type that AudioUnitNode.controls uses, but reads through a
  /// configuration-level accessor, so the two collections are fetched separately.
  /// </summary>
  public ControlNodeMap controls {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_ConfigurationNode_controls_set(swigCPtr, ControlNodeMap.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_ConfigurationNode_controls_get(swigCPtr);
      return (cPtr == global::System.IntPtr.Zero) ? null : new ControlNodeMap(cPtr, false);
    } 
  }

  public ClockDomainNodeMap clockDomains {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_ConfigurationNode_clockDomains_set(swigCPtr, ClockDomainNodeMap.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_ConfigurationNode_clockDomains_get(swigCPtr);
      return (cPtr == global::System.IntPtr.Zero) ? null : new ClockDomainNodeMap(cPtr, false);
    } 
  }

  public TimingNodeMap timings {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_ConfigurationNode_timings_set(swigCPtr, TimingNodeMap.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_ConfigurationNode_timings_get(swigCPtr);
      return (cPtr == global::System.IntPtr.Zero) ? null : new TimingNodeMap(cPtr, false);
    } 
  }

  public PtpInstanceNodeMap ptpInstances {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_ConfigurationNode_ptpInstances_set(swigCPtr, PtpInstanceNodeMap.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_ConfigurationNode_ptpInstances_get(swigCPtr);
      return (cPtr == global::System.IntPtr.Zero) ? null : new PtpInstanceNodeMap(cPtr, false);
    } 
  }

  /// <summary>
  /// Redundant stream inputs and outputs have map types of their own, apart from streamInputs and
  /// streamOutputs, and are read and set through their own native calls.
  /// </summary>
  public RedundantStreamInputNodeMap redundantStreamInputs {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_ConfigurationNode_redundantStreamInputs_set(swigCPtr, RedundantStreamInputNodeMap.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_ConfigurationNode_redundantStreamInputs_get(swigCPtr);
      return (cPtr == global::System.IntPtr.Zero) ? null : new RedundantStreamInputNodeMap(cPtr, false);
    } 
  }

  public RedundantStreamOutputNodeMap redundantStreamOutputs {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_ConfigurationNode_redundantStreamOutputs_set(swigCPtr, RedundantStreamOutputNodeMap.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_ConfigurationNode_redundantStreamOutputs_get(swigCPtr);
      return (cPtr == global::System.IntPtr.Zero) ? null : new RedundantStreamOutputNodeMap(cPtr, false);
    } 
  }

  /// <summary>
  /// The static model is fetched anew on every get; no copy is cached in this wrapper, so a value
  /// set here is seen only through the native side.
  /// </summary>
  public la.avdecc.entity.model.ConfigurationNodeStaticModel staticModel {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_ConfigurationNode_staticModel_set(swigCPtr, la.avdecc.entity.model.ConfigurationNodeStaticModel.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_ConfigurationNode_staticModel_get(swigCPtr);
      return (cPtr == global::System.IntPtr.Zero) ? null : new la.avdecc.entity.model.ConfigurationNodeStaticModel(cPtr, false);
    } 
  }

  public la.avdecc.entity.model.ConfigurationNodeDynamicModel dynamicModel {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_ConfigurationNode_dynamicModel_set(swigCPtr, la.avdecc.entity.model.ConfigurationNodeDynamicModel.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_ConfigurationNode_dynamicModel_get(swigCPtr);
      return (cPtr == global::System.IntPtr.Zero) ? null : new la.avdecc.entity.model.ConfigurationNodeDynamicModel(cPtr, false);
    } 
  }

  /// <summary>
  /// Creates and owns a native configuration node for the given descriptor index, so disposing this
  /// wrapper deletes that node unless swigRelease has taken ownership first.
  /// </summary>
  public ConfigurationNode(ushort descriptorIndex) : this(avdeccControllerPINVOKE.new_la_avdecc_controller_model_ConfigurationNode(descriptorIndex), true) {
  }
}
}
