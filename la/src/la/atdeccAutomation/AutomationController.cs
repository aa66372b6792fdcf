  /*
   * Exposes a native automation controller and its observer callbacks to managed code. Each
   * wrapper holds a native pointer and a flag saying whether it owns that pointer. Each call
   * passes the pointer to atdeccAutomationPINVOKE. Calls that can fail natively then check
   * SWIGPendingException and rethrow whatever native code stored. Instances come from create,
   * which owns the native object, or from createRawBridge, which does not. Observer works in the
   * opposite direction: its constructor finds the handlers a subclass overrides and hands matching
   * delegates to native code. Native code calls back with raw pointers and ints, which are
   * rewrapped and cast before reaching those overrides.
   */
  namespace la.atdeccAutomation {

using global::System;
using global::System.Runtime.InteropServices;

/// <summary>
/// Inside la.atdeccAutomation this class is found before the imported System.Exception, so an
/// unqualified Exception in this namespace means this class. It carries a Type code next to the
/// message. getType, lowercase, returns that code and is separate from object.GetType.
/// </summary>
internal class Exception : global::System.ApplicationException {
  private Type _type;
  public Exception(Type type, string message)
    : base(message) {
    _type = type;
  }

  public Type getType() {
    return _type;
  }
  /// <summary>
  /// Success through InvalidEntity take 0 to 3 in declaration order, while Internal is set
  /// explicitly to 99.
  /// </summary>
  public enum Type {
      Success,
      OfflineBridge,
      OfflineEntity,
      InvalidEntity,

      Internal = 99
    }
}


/// <summary>
/// One managed handle for one native controller. After the first Dispose the pointer is zero, so
/// later Dispose calls do nothing.
/// </summary>
public class AutomationController : IDisposable {
  /// <summary>
  /// The HandleRef keeps this wrapper reachable for the whole of each P/Invoke call that receives
  /// it, so the finalizer cannot free the native object in the middle of a call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when disposing this wrapper must delete the native object. It is false for borrowed
  /// pointers, such as the one createRawBridge wraps.
  /// </summary>
  protected bool swigCMemOwn;

  internal AutomationController(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Supplies the raw handle for native calls. A null wrapper becomes a zero handle instead of
  /// throwing, so native code receives a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(AutomationController obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Moves ownership out of a wrapper. The flag is cleared before Dispose, so Dispose only zeroes
  /// this wrapper's handle and does not delete the native object. The still-valid pointer is then
  /// returned for its new owner. A null wrapper yields a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(AutomationController obj) {
    if (obj != null) {
      // A borrowed pointer cannot be released, because this wrapper has no ownership to hand over.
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

  /// <summary>
  /// Runs only when Dispose() was never called, because Dispose() suppresses finalization. It frees
  /// the native object through the same path.
  /// </summary>
  ~AutomationController() {
    Dispose(false);
  }

  /// <summary>
  /// Finalization is suppressed after the explicit dispose, so the finalizer never attempts the
  /// delete a second time.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock stops a finalizer and an explicit Dispose from both deleting the object. The handle
  /// is zeroed whether or not it was owned, so a borrowed pointer is dropped but never deleted. The
  /// disposing argument is not read.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          atdeccAutomationPINVOKE.delete_la_atdeccAutomation_AutomationController(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Neither this call nor setOffline, isOnline, removeAllEntityConfigurations, registerObserver or
  /// unregisterObserver is followed by a pending-exception check, so native errors from them are
  /// not rethrown here. A null controller reaches native code as a null pointer.
  /// </summary>
  public virtual void setOnline(la.avdecc.controller.Controller controller) {
    atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_setOnline(swigCPtr, la.avdecc.controller.Controller.getCPtr(controller));
  }

  public virtual void setOffline(bool removeAllEntityConfigurations) {
    atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_setOffline__SWIG_0(swigCPtr, removeAllEntityConfigurations);
  }

  /// <summary>
  /// This overload calls a separate native entry and passes no flag, so what
  /// removeAllEntityConfigurations defaults to is decided natively.
  /// </summary>
  public virtual void setOffline() {
    atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_setOffline__SWIG_1(swigCPtr);
  }

  public virtual bool isOnline() {
    return atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_isOnline(swigCPtr);
  }

  /// <summary>
  /// Native code may record an exception rather than return it. The check directly after the call
  /// turns that record into a managed throw, so it has to stay immediately after the native call it
  /// belongs to.
  /// </summary>
  public virtual void setEntityConfiguration(la.avdecc.UniqueIdentifier entityID, EntityConfiguration entityConfiguration) {
    atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_setEntityConfiguration(swigCPtr, la.avdecc.UniqueIdentifier.getCPtr(entityID), EntityConfiguration.getCPtr(entityConfiguration));
    if (atdeccAutomationPINVOKE.SWIGPendingException.Pending) throw atdeccAutomationPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void forceEntityConfiguration(la.avdecc.UniqueIdentifier entityID) {
    atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_forceEntityConfiguration(swigCPtr, la.avdecc.UniqueIdentifier.getCPtr(entityID));
    if (atdeccAutomationPINVOKE.SWIGPendingException.Pending) throw atdeccAutomationPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void removeEntityConfiguration(la.avdecc.UniqueIdentifier entityID) {
    atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_removeEntityConfiguration(swigCPtr, la.avdecc.UniqueIdentifier.getCPtr(entityID));
    if (atdeccAutomationPINVOKE.SWIGPendingException.Pending) throw atdeccAutomationPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void removeAllEntityConfigurations() {
    atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_removeAllEntityConfigurations(swigCPtr);
  }

  /// <summary>
  /// The native result comes back as an int and is cast without a range check, so a value the enum
  /// does not define is returned as that raw number. The two getters below behave the same way.
  /// </summary>
  public virtual EntityConfiguration.Status getEntityConfigurationStatus(la.avdecc.UniqueIdentifier entityID) {
    int ret = atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_getEntityConfigurationStatus(swigCPtr, la.avdecc.UniqueIdentifier.getCPtr(entityID));
    if (atdeccAutomationPINVOKE.SWIGPendingException.Pending) throw atdeccAutomationPINVOKE.SWIGPendingException.Retrieve();
    return (EntityConfiguration.Status)ret;
  }

  public virtual EntityConfiguration.ProcessingStep getEntityConfigurationProcessingStep(la.avdecc.UniqueIdentifier entityID) {
    int ret = atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_getEntityConfigurationProcessingStep(swigCPtr, la.avdecc.UniqueIdentifier.getCPtr(entityID));
    if (atdeccAutomationPINVOKE.SWIGPendingException.Pending) throw atdeccAutomationPINVOKE.SWIGPendingException.Retrieve();
    return (EntityConfiguration.ProcessingStep)ret;
  }

  public virtual EntityConfiguration.Error getEntityConfigurationError(la.avdecc.UniqueIdentifier entityID) {
    int ret = atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_getEntityConfigurationError(swigCPtr, la.avdecc.UniqueIdentifier.getCPtr(entityID));
    if (atdeccAutomationPINVOKE.SWIGPendingException.Pending) throw atdeccAutomationPINVOKE.SWIGPendingException.Retrieve();
    return (EntityConfiguration.Error)ret;
  }

  /// <summary>
  /// The returned native vector is wrapped as owned (true), so disposing or finalizing the result
  /// frees it. If a pending exception is thrown, the wrapper built on this line is left for the
  /// finalizer.
  /// </summary>
  public virtual StreamFormatVector getListOfTalkerFormatsCompatibleWithUnit(la.avdecc.entity.model.StreamIdentification talkerIdentification, la.avdecc.entity.model.StreamIdentification entityIdentification) {
    StreamFormatVector ret = new StreamFormatVector(atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_getListOfTalkerFormatsCompatibleWithUnit(swigCPtr, la.avdecc.entity.model.StreamIdentification.getCPtr(talkerIdentification), la.avdecc.entity.model.StreamIdentification.getCPtr(entityIdentification)), true);
    if (atdeccAutomationPINVOKE.SWIGPendingException.Pending) throw atdeccAutomationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The pending-exception check runs before the value is returned, so a stored native error takes
  /// priority over the bool.
  /// </summary>
  public virtual bool isTalkerCurrentFormatCompatibleWithUnit(la.avdecc.entity.model.StreamIdentification talkerIdentification, la.avdecc.entity.model.StreamIdentification entityIdentification) {
    bool ret = atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_isTalkerCurrentFormatCompatibleWithUnit(swigCPtr, la.avdecc.entity.model.StreamIdentification.getCPtr(talkerIdentification), la.avdecc.entity.model.StreamIdentification.getCPtr(entityIdentification));
    if (atdeccAutomationPINVOKE.SWIGPendingException.Pending) throw atdeccAutomationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The string comes back through the P/Invoke declaration. getSmartEntityName below follows the
  /// same call-then-check pattern against its own native entry.
  /// </summary>
  public virtual string getEntityName(la.avdecc.UniqueIdentifier entityID) {
    string ret = atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_getEntityName(swigCPtr, la.avdecc.UniqueIdentifier.getCPtr(entityID));
    if (atdeccAutomationPINVOKE.SWIGPendingException.Pending) throw atdeccAutomationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getSmartEntityName(la.avdecc.UniqueIdentifier entityID) {
    string ret = atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_getSmartEntityName(swigCPtr, la.avdecc.UniqueIdentifier.getCPtr(entityID));
    if (atdeccAutomationPINVOKE.SWIGPendingException.Pending) throw atdeccAutomationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the observer's own native pointer, which is the object its Dispose deletes when owned.
  /// A null observer goes through as a null pointer.
  /// </summary>
  public virtual void registerObserver(AutomationController.Observer observer, bool triggerEvents) {
    atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_registerObserver(swigCPtr, AutomationController.Observer.getCPtr(observer), triggerEvents);
  }

  public virtual void unregisterObserver(AutomationController.Observer observer) {
    atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_unregisterObserver(swigCPtr, AutomationController.Observer.getCPtr(observer));
  }

  /// <summary>
  /// The result is wrapped as owned, so disposing or finalizing it deletes the native
  /// configuration.
  /// </summary>
  public virtual EntityConfiguration entityConfigurationFromControlledEntity(la.avdecc.controller.ControlledEntity controlledEntity) {
    EntityConfiguration ret = new EntityConfiguration(atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_entityConfigurationFromControlledEntity(swigCPtr, la.avdecc.controller.ControlledEntity.getCPtr(controlledEntity)), true);
    if (atdeccAutomationPINVOKE.SWIGPendingException.Pending) throw atdeccAutomationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The pointer is wrapped as not owned, so disposing the result never deletes the native
  /// controller. A zero pointer returns null.
  /// </summary>
  public static AutomationController createRawBridge() {
    IntPtr cPtr = atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_createRawBridge();
    return (cPtr == IntPtr.Zero) ? null : new AutomationController(cPtr, false);
  }

  /// <summary>
  /// Calls the native destroy entry for this handle, and leaves swigCPtr and swigCMemOwn unchanged.
  /// </summary>
  public virtual void destroy() {
    atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_destroy(swigCPtr);
  }

  /// <summary>
  /// The pointer is wrapped as owned, so Dispose or the finalizer deletes the native controller. A
  /// zero pointer from native creation returns null.
  /// </summary>
  public static AutomationController create() {
    IntPtr cPtr = atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_create();
    return (cPtr == IntPtr.Zero) ? null : new AutomationController(cPtr, true);
  }

  /// <summary>
  /// The managed side of a native observer. Subclasses override the on* handlers, and native code
  /// calls back only into the handlers found overridden when the object was constructed.
  /// </summary>
  public class Observer : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;
  /// <summary>
  /// Callback signatures used by native code: objects arrive as IntPtr and enum values arrive as
  /// int.
  /// </summary>
  public delegate void SwigDelegateObserver_0();
  public delegate void SwigDelegateObserver_1(global::System.IntPtr entityID, int status);
  public delegate void SwigDelegateObserver_2(global::System.IntPtr entityID, int pendingReason, global::System.IntPtr pendingReasonParameters);
  public delegate void SwigDelegateObserver_3(global::System.IntPtr entityID, int processingStep);
  public delegate void SwigDelegateObserver_4(global::System.IntPtr entityID, int error);
  public delegate void SwigDelegateObserver_5(global::System.IntPtr entityID, global::System.IntPtr channelMappings);
  /// <summary>
  /// The delegates are kept in fields so they stay reachable while native code holds their function
  /// pointers. If the GC collected one, native code would call into freed code. A field stays null
  /// when its handler is not overridden.
  /// </summary>
  private SwigDelegateObserver_0 swigDelegate0;
  private SwigDelegateObserver_1 swigDelegate1;
  private SwigDelegateObserver_2 swigDelegate2;
  private SwigDelegateObserver_3 swigDelegate3;
  private SwigDelegateObserver_4 swigDelegate4;
  private SwigDelegateObserver_5 swigDelegate5;

    /// <summary>
    /// Unlike the public constructor, this one connects no callbacks.
    /// </summary>
    internal Observer(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(AutomationController.Observer obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    internal static HandleRef swigRelease(AutomationController.Observer obj) {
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

    ~Observer() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      global::System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Follows the same locking and ownership rules as AutomationController.Dispose.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            atdeccAutomationPINVOKE.delete_la_atdeccAutomation_AutomationController_Observer(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// When a subclass overrides this and calls base.onTransportError, the Explicit native entry
    /// runs the native base behaviour directly, whereas the plain entry could dispatch back to the
    /// managed override and recurse. The reflection check runs again on every call.
    /// </summary>
    public virtual void onTransportError() {
      if (SwigDerivedClassHasMethod("onTransportError", swigMethodTypes0))
        atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_Observer_onTransportErrorSwigExplicitObserver(swigCPtr);
      else
        atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_Observer_onTransportError(swigCPtr);
    }

    /// <summary>
    /// Enum values are passed as their int codes. The pending-exception check after either branch
    /// rethrows anything native code stored.
    /// </summary>
    public virtual void onEntityConfigurationStatusChanged(la.avdecc.UniqueIdentifier entityID, EntityConfiguration.Status status) {
      if (SwigDerivedClassHasMethod("onEntityConfigurationStatusChanged", swigMethodTypes1))
        atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_Observer_onEntityConfigurationStatusChangedSwigExplicitObserver(swigCPtr, la.avdecc.UniqueIdentifier.getCPtr(entityID), (int)status);
      else
        atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_Observer_onEntityConfigurationStatusChanged(swigCPtr, la.avdecc.UniqueIdentifier.getCPtr(entityID), (int)status);
      if (atdeccAutomationPINVOKE.SWIGPendingException.Pending) throw atdeccAutomationPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// A null pendingReasonParameters reaches native code as a null pointer through getCPtr.
    /// </summary>
    public virtual void onEntityConfigurationPendingReasonChanged(la.avdecc.UniqueIdentifier entityID, EntityConfiguration.PendingReason pendingReason, UniqueIdentifierVector pendingReasonParameters) {
      if (SwigDerivedClassHasMethod("onEntityConfigurationPendingReasonChanged", swigMethodTypes2))
        atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_Observer_onEntityConfigurationPendingReasonChangedSwigExplicitObserver(swigCPtr, la.avdecc.UniqueIdentifier.getCPtr(entityID), (int)pendingReason, UniqueIdentifierVector.getCPtr(pendingReasonParameters));
      else
        atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_Observer_onEntityConfigurationPendingReasonChanged(swigCPtr, la.avdecc.UniqueIdentifier.getCPtr(entityID), (int)pendingReason, UniqueIdentifierVector.getCPtr(pendingReasonParameters));
      if (atdeccAutomationPINVOKE.SWIGPendingException.Pending) throw atdeccAutomationPINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual void onEntityConfigurationProcessingStepChanged(la.avdecc.UniqueIdentifier entityID, EntityConfiguration.ProcessingStep processingStep) {
      if (SwigDerivedClassHasMethod("onEntityConfigurationProcessingStepChanged", swigMethodTypes3))
        atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_Observer_onEntityConfigurationProcessingStepChangedSwigExplicitObserver(swigCPtr, la.avdecc.UniqueIdentifier.getCPtr(entityID), (int)processingStep);
      else
        atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_Observer_onEntityConfigurationProcessingStepChanged(swigCPtr, la.avdecc.UniqueIdentifier.getCPtr(entityID), (int)processingStep);
      if (atdeccAutomationPINVOKE.SWIGPendingException.Pending) throw atdeccAutomationPINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual void onEntityConfigurationError(la.avdecc.UniqueIdentifier entityID, EntityConfiguration.Error error) {
      if (SwigDerivedClassHasMethod("onEntityConfigurationError", swigMethodTypes4))
        atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_Observer_onEntityConfigurationErrorSwigExplicitObserver(swigCPtr, la.avdecc.UniqueIdentifier.getCPtr(entityID), (int)error);
      else
        atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_Observer_onEntityConfigurationError(swigCPtr, la.avdecc.UniqueIdentifier.getCPtr(entityID), (int)error);
      if (atdeccAutomationPINVOKE.SWIGPendingException.Pending) throw atdeccAutomationPINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual void onEntityConfigurationInputMappingsFixed(la.avdecc.UniqueIdentifier entityID, ChannelMappings channelMappings) {
      if (SwigDerivedClassHasMethod("onEntityConfigurationInputMappingsFixed", swigMethodTypes5))
        atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_Observer_onEntityConfigurationInputMappingsFixedSwigExplicitObserver(swigCPtr, la.avdecc.UniqueIdentifier.getCPtr(entityID), ChannelMappings.getCPtr(channelMappings));
      else
        atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_Observer_onEntityConfigurationInputMappingsFixed(swigCPtr, la.avdecc.UniqueIdentifier.getCPtr(entityID), ChannelMappings.getCPtr(channelMappings));
      if (atdeccAutomationPINVOKE.SWIGPendingException.Pending) throw atdeccAutomationPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The owned native observer is created first, so swigCPtr is set before SwigDirectorConnect
    /// needs it. GetType inside a base constructor already returns the derived runtime type, so
    /// reflection sees the subclass's overrides.
    /// </summary>
    public Observer() : this(atdeccAutomationPINVOKE.new_la_atdeccAutomation_AutomationController_Observer(), true) {
      SwigDirectorConnect();
    }

    /// <summary>
    /// Builds a delegate only for each handler the runtime type overrides, then passes all six
    /// slots to native code in a fixed order, including the null ones.
    /// </summary>
    private void SwigDirectorConnect() {
      if (SwigDerivedClassHasMethod("onTransportError", swigMethodTypes0))
        swigDelegate0 = new SwigDelegateObserver_0(SwigDirectorMethodonTransportError);
      if (SwigDerivedClassHasMethod("onEntityConfigurationStatusChanged", swigMethodTypes1))
        swigDelegate1 = new SwigDelegateObserver_1(SwigDirectorMethodonEntityConfigurationStatusChanged);
      if (SwigDerivedClassHasMethod("onEntityConfigurationPendingReasonChanged", swigMethodTypes2))
        swigDelegate2 = new SwigDelegateObserver_2(SwigDirectorMethodonEntityConfigurationPendingReasonChanged);
      if (SwigDerivedClassHasMethod("onEntityConfigurationProcessingStepChanged", swigMethodTypes3))
        swigDelegate3 = new SwigDelegateObserver_3(SwigDirectorMethodonEntityConfigurationProcessingStepChanged);
      if (SwigDerivedClassHasMethod("onEntityConfigurationError", swigMethodTypes4))
        swigDelegate4 = new SwigDelegateObserver_4(SwigDirectorMethodonEntityConfigurationError);
      if (SwigDerivedClassHasMethod("onEntityConfigurationInputMappingsFixed", swigMethodTypes5))
        swigDelegate5 = new SwigDelegateObserver_5(SwigDirectorMethodonEntityConfigurationInputMappingsFixed);
      atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_Observer_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5);
    }

    /// <summary>
    /// Reports whether the runtime type overrides the named handler with exactly these parameter
    /// types. A match must be virtual, declared in a subclass of Observer, and declared in a
    /// different type from its base definition. For example, with class MyObserver : Observer
    /// overriding onTransportError(), DeclaringType is MyObserver and the base definition's is
    /// Observer, so the result is true. On a plain Observer, DeclaringType is Observer itself and
    /// not a subclass, so the result is false. A new virtual method with the same signature is its
    /// own base definition, so the result is false.
    /// </summary>
    private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
      // Collects instance methods of every visibility, so a protected or internal override is
      // found as well as a public one.
      System.Reflection.MethodInfo[] methodInfos = this.GetType().GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
      foreach (System.Reflection.MethodInfo methodInfo in methodInfos) {
        if (methodInfo.DeclaringType == null)
          continue;
        if (methodInfo.Name != methodName)
          continue;
        System.Reflection.ParameterInfo[] parameters = methodInfo.GetParameters();
        if (parameters.Length != methodTypes.Length)
          continue;
        bool parametersMatch = true;
        for (int i = 0; i < parameters.Length; i++) {
          // Parameter types must match exactly, so a parameter of a derived or base type does not
          // count.
          if (parameters[i].ParameterType != methodTypes[i]) {
            parametersMatch = false;
            break;
          }
        }
        if (!parametersMatch)
          continue;
        if (methodInfo.IsVirtual && methodInfo.DeclaringType.IsSubclassOf(typeof(AutomationController.Observer)) &&
          methodInfo.DeclaringType != methodInfo.GetBaseDefinition().DeclaringType)
          return true;
      }
      return false;
    }

    /// <summary>
    /// The entry point native code calls. It dispatches virtually to the subclass override.
    /// </summary>
    private void SwigDirectorMethodonTransportError() {
      onTransportError();
    }

    /// <summary>
    /// entityID is wrapped as owned (true), so the managed UniqueIdentifier frees its native object
    /// when disposed or finalized.
    /// </summary>
    private void SwigDirectorMethodonEntityConfigurationStatusChanged(global::System.IntPtr entityID, int status) {
      onEntityConfigurationStatusChanged(new la.avdecc.UniqueIdentifier(entityID, true), (EntityConfiguration.Status)status);
    }

    private void SwigDirectorMethodonEntityConfigurationPendingReasonChanged(global::System.IntPtr entityID, int pendingReason, global::System.IntPtr pendingReasonParameters) {
      // pendingReasonParameters is wrapped as not owned (false). Disposing it leaves the native
      // vector alone, and how long it stays valid depends on the native caller.
      onEntityConfigurationPendingReasonChanged(new la.avdecc.UniqueIdentifier(entityID, true), (EntityConfiguration.PendingReason)pendingReason, new UniqueIdentifierVector(pendingReasonParameters, false));
    }

    private void SwigDirectorMethodonEntityConfigurationProcessingStepChanged(global::System.IntPtr entityID, int processingStep) {
      onEntityConfigurationProcessingStepChanged(new la.avdecc.UniqueIdentifier(entityID, true), (EntityConfiguration.ProcessingStep)processingStep);
    }

    private void SwigDirectorMethodonEntityConfigurationError(global::System.IntPtr entityID, int error) {
      onEntityConfigurationError(new la.avdecc.UniqueIdentifier(entityID, true), (EntityConfiguration.Error)error);
    }

    private void SwigDirectorMethodonEntityConfigurationInputMappingsFixed(global::System.IntPtr entityID, global::System.IntPtr channelMappings) {
      // channelMappings is borrowed in the same way as the vector above, while entityID is owned
      // as in the other callbacks.
      onEntityConfigurationInputMappingsFixed(new la.avdecc.UniqueIdentifier(entityID, true), new ChannelMappings(channelMappings, false));
    }

    /// <summary>
    /// These are the parameter lists SwigDerivedClassHasMethod matches against. Each must mirror
    /// its public handler's signature, otherwise an override goes undetected and its callback is
    /// never connected.
    /// </summary>
    private static Type[] swigMethodTypes0 = new Type[] {  };
    private static Type[] swigMethodTypes1 = new Type[] { typeof(la.avdecc.UniqueIdentifier), typeof(EntityConfiguration.Status) };
    private static Type[] swigMethodTypes2 = new Type[] { typeof(la.avdecc.UniqueIdentifier), typeof(EntityConfiguration.PendingReason), typeof(UniqueIdentifierVector) };
    private static Type[] swigMethodTypes3 = new Type[] { typeof(la.avdecc.UniqueIdentifier), typeof(EntityConfiguration.ProcessingStep) };
    private static Type[] swigMethodTypes4 = new Type[] { typeof(la.avdecc.UniqueIdentifier), typeof(EntityConfiguration.Error) };
    private static Type[] swigMethodTypes5 = new Type[] { typeof(la.avdecc.UniqueIdentifier), typeof(ChannelMappings) };
  }

}

}
