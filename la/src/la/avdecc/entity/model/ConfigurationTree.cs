/*
 * Wraps a native configuration tree. It holds maps of audio unit, jack input and output, locale
 * and PTP instance subtrees; maps of stream input and output, AVB interface, clock source, memory
 * object, control, clock domain and timing node models; and the configuration's own static and
 * dynamic models. Every property is a pair of native calls on the handle in swigCPtr: the setter
 * passes the value's handle from getCPtr, and the getter wraps the returned pointer without
 * ownership, or returns null for zero. Only owning wrappers delete their tree, once, in Dispose or
 * the finalizer.
 */
namespace la.avdecc.entity.model
{

using System;
using System.Runtime.InteropServices;

public class ConfigurationTree : IDisposable {
  /// <summary>
  /// Pointer to the native tree plus a reference to this wrapper, which keeps the wrapper reachable
  /// during each call that takes the HandleRef; it becomes a zero handle after disposal.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Internal entry point for existing native pointers; cMemoryOwn decides whether this wrapper
  /// will later delete the tree.
  /// </summary>
  internal ConfigurationTree(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Used by the copy constructor; null maps to IntPtr.Zero, otherwise the stored handle is
  /// returned.
  /// </summary>
  internal static HandleRef getCPtr(ConfigurationTree obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// After this returns, the caller is responsible for the pointer: this wrapper's handle is zero
  /// and its ownership flag false. Calling it twice on the same object throws, since the first call
  /// cleared the flag.
  /// </summary>
  internal static HandleRef swigRelease(ConfigurationTree obj) {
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
  /// Safety net for owned trees that were never disposed; it runs Dispose(false), which takes the
  /// same path as Dispose(true).
  /// </summary>
  ~ConfigurationTree() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock makes the check-delete-reset sequence atomic with respect to other Dispose calls on
    // the same wrapper.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccPINVOKE.delete_la_avdecc_entity_model_ConfigurationTree(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public AudioUnitTreeMap audioUnitTrees {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_ConfigurationTree_audioUnitTrees_set(swigCPtr, AudioUnitTreeMap.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_ConfigurationTree_audioUnitTrees_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new AudioUnitTreeMap(cPtr, false);
    } 
  }

  public StreamInputNodeModelMap streamInputModels {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_ConfigurationTree_streamInputModels_set(swigCPtr, StreamInputNodeModelMap.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_ConfigurationTree_streamInputModels_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new StreamInputNodeModelMap(cPtr, false);
    } 
  }

  public StreamOutputNodeModelMap streamOutputModels {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_ConfigurationTree_streamOutputModels_set(swigCPtr, StreamOutputNodeModelMap.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_ConfigurationTree_streamOutputModels_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new StreamOutputNodeModelMap(cPtr, false);
    } 
  }

  /// <summary>
  /// jackInputTrees and jackOutputTrees share the JackTreeMap type; only the native accessor that
  /// is called tells them apart.
  /// </summary>
  public JackTreeMap jackInputTrees {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_ConfigurationTree_jackInputTrees_set(swigCPtr, JackTreeMap.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_ConfigurationTree_jackInputTrees_get(swigCPtr);
      // Reading a map property twice yields two separate wrappers; neither owns the native map, so
      // neither can be used to free it.
      return (cPtr == IntPtr.Zero) ? null : new JackTreeMap(cPtr, false);
    } 
  }

  public JackTreeMap jackOutputTrees {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_ConfigurationTree_jackOutputTrees_set(swigCPtr, JackTreeMap.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_ConfigurationTree_jackOutputTrees_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new JackTreeMap(cPtr, false);
    } 
  }

  public AvbInterfaceNodeModelMap avbInterfaceModels {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_ConfigurationTree_avbInterfaceModels_set(swigCPtr, AvbInterfaceNodeModelMap.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_ConfigurationTree_avbInterfaceModels_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new AvbInterfaceNodeModelMap(cPtr, false);
    } 
  }

  public ClockSourceNodeModelMap clockSourceModels {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_ConfigurationTree_clockSourceModels_set(swigCPtr, ClockSourceNodeModelMap.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_ConfigurationTree_clockSourceModels_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ClockSourceNodeModelMap(cPtr, false);
    } 
  }

  public MemoryObjectNodeModelMap memoryObjectModels {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_ConfigurationTree_memoryObjectModels_set(swigCPtr, MemoryObjectNodeModelMap.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_ConfigurationTree_memoryObjectModels_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new MemoryObjectNodeModelMap(cPtr, false);
    } 
  }

  public LocaleTreeMap localeTrees {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_ConfigurationTree_localeTrees_set(swigCPtr, LocaleTreeMap.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_ConfigurationTree_localeTrees_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new LocaleTreeMap(cPtr, false);
    } 
  }

  public ControlNodeModelMap controlModels {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_ConfigurationTree_controlModels_set(swigCPtr, ControlNodeModelMap.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_ConfigurationTree_controlModels_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ControlNodeModelMap(cPtr, false);
    } 
  }

  public ClockDomainNodeModelMap clockDomainModels {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_ConfigurationTree_clockDomainModels_set(swigCPtr, ClockDomainNodeModelMap.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_ConfigurationTree_clockDomainModels_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ClockDomainNodeModelMap(cPtr, false);
    } 
  }

  public TimingNodeModelMap timingModels {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_ConfigurationTree_timingModels_set(swigCPtr, TimingNodeModelMap.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_ConfigurationTree_timingModels_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new TimingNodeModelMap(cPtr, false);
    } 
  }

  public PtpInstanceTreeMap ptpInstanceTrees {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_ConfigurationTree_ptpInstanceTrees_set(swigCPtr, PtpInstanceTreeMap.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_ConfigurationTree_ptpInstanceTrees_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new PtpInstanceTreeMap(cPtr, false);
    } 
  }

  /// <summary>
  /// The getter returns a non-owning ConfigurationNodeStaticModel, so calling swigRelease on it
  /// throws, since that wrapper's flag is false.
  /// </summary>
  public ConfigurationNodeStaticModel staticModel {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_ConfigurationTree_staticModel_set(swigCPtr, ConfigurationNodeStaticModel.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_ConfigurationTree_staticModel_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ConfigurationNodeStaticModel(cPtr, false);
    } 
  }

  public ConfigurationNodeDynamicModel dynamicModel {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_ConfigurationTree_dynamicModel_set(swigCPtr, ConfigurationNodeDynamicModel.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_ConfigurationTree_dynamicModel_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ConfigurationNodeDynamicModel(cPtr, false);
    } 
  }

  /// <summary>
  /// Default constructor: creates a new native tree and owns it, so Dispose or the finalizer
  /// deletes it.
  /// </summary>
  public ConfigurationTree() : this(avdeccPINVOKE.new_la_avdecc_entity_model_ConfigurationTree__SWIG_0(), true) {
  }

  /// <summary>
  /// Copy constructor: other's handle, or a zero handle for null, goes to the native copy call. The
  /// result is owned, and any exception pending from that call is thrown before the object is
  /// returned.
  /// </summary>
  public ConfigurationTree(ConfigurationTree other) : this(avdeccPINVOKE.new_la_avdecc_entity_model_ConfigurationTree__SWIG_1(ConfigurationTree.getCPtr(other)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }
}
}
