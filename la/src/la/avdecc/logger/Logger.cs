/*
 * Exposes a native logger and an observer type that native code can call back into. getInstance
 * wraps the logger pointer without taking ownership, so disposing such a wrapper frees nothing. An
 * observer is a native object created from C#. When a subclass overrides onLogItem, a delegate is
 * handed to native code so each logged item is routed back to that override. Levels and layers
 * cross the boundary as plain ints.
 */
namespace la.avdecc.logger {

using System;
using System.Runtime.InteropServices;

/**
 * Logger class.
 */
public class Logger : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Logger(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Logger obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(Logger obj) {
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

  ~Logger() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Only an owning wrapper reaches the exception path. Wrappers from getInstance do not own their
  /// object, so for them disposal, including the finalizer, just clears the handle.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          throw new global::System.MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Each call builds a new wrapper that does not own the returned native object, so disposing it
  /// never deletes that object.
  /// </summary>
  public static Logger getInstance() {
    return new Logger(avdeccPINVOKE.la_avdecc_logger_Logger_getInstance(), false);
  }

  /// <summary>
  /// Only the native pointer is passed. A publicly constructed Observer owns its native object and
  /// deletes it when finalized, so the caller must keep it alive while it is registered.
  /// </summary>
  public virtual void registerObserver(Logger.Observer observer) {
    avdeccPINVOKE.la_avdecc_logger_Logger_registerObserver(swigCPtr, Logger.Observer.getCPtr(observer));
  }

  public virtual void unregisterObserver(Logger.Observer observer) {
    avdeccPINVOKE.la_avdecc_logger_Logger_unregisterObserver(swigCPtr, Logger.Observer.getCPtr(observer));
  }

  public virtual void logItem(Level level, LogItem item) {
    avdeccPINVOKE.la_avdecc_logger_Logger_logItem(swigCPtr, (int)level, LogItem.getCPtr(item));
  }

  public virtual void setLevel(Level level) {
    avdeccPINVOKE.la_avdecc_logger_Logger_setLevel(swigCPtr, (int)level);
  }

  public virtual Level getLevel() {
    return (Level)avdeccPINVOKE.la_avdecc_logger_Logger_getLevel(swigCPtr);
  }

  public virtual string layerToString(Layer layer) {
    return avdeccPINVOKE.la_avdecc_logger_Logger_layerToString(swigCPtr, (int)layer);
  }

  public virtual string levelToString(Level level) {
    return avdeccPINVOKE.la_avdecc_logger_Logger_levelToString(swigCPtr, (int)level);
  }

/**
 * Logger Observer class.
 */
  public class Observer : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal Observer(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(Observer obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    internal static HandleRef swigRelease(Observer obj) {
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

    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            avdeccPINVOKE.delete_la_avdecc_logger_Logger_Observer(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    public virtual void onLogItem(Level level, LogItem item) {
      avdeccPINVOKE.la_avdecc_logger_Logger_Observer_onLogItem(swigCPtr, (int)level, LogItem.getCPtr(item));
    }

    /// <summary>
    /// Creates and owns a new native observer, then connects the callback so native calls can reach
    /// a subclass override.
    /// </summary>
    public Observer() : this(avdeccPINVOKE.new_la_avdecc_logger_Logger_Observer(), true) {
      SwigDirectorConnect();
    }

  /// <summary>
  /// Callback shape that native code invokes: the level as an int and the item as a raw pointer.
  /// </summary>
  public delegate void SwigDelegateObserver_0(int level, IntPtr item);

    /// <summary>
    /// Builds the delegate only when a derived class overrides onLogItem. Otherwise swigDelegate0
    /// stays null, and null is what gets passed to the native connect call.
    /// </summary>
    private void SwigDirectorConnect() {
      if (SwigDerivedClassHasMethod("onLogItem", swigMethodTypes0))
        swigDelegate0 = new SwigDelegateObserver_0(SwigDirectorMethodonLogItem);
      avdeccPINVOKE.la_avdecc_logger_Logger_Observer_director_connect(swigCPtr, swigDelegate0);
    }

    /// <summary>
    /// Searches public and non-public instance methods by reflection for one named methodName whose
    /// parameter types match exactly. It must also be virtual, be declared in a subclass of
    /// Observer, and have its base definition declared elsewhere, which makes it an override.
    /// Example: MyObserver : Observer overriding onLogItem(Level, LogItem) has DeclaringType
    /// MyObserver and base definition type Observer, so the result is true; a plain Observer fails
    /// the subclass test.
    /// </summary>
    private bool SwigDerivedClassHasMethod(string methodName, global::System.Type[] methodTypes) {
      global::System.Reflection.MethodInfo[] methodInfos = this.GetType().GetMethods(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance);
      foreach (global::System.Reflection.MethodInfo methodInfo in methodInfos) {
        if (methodInfo.DeclaringType == null || methodInfo.Name != methodName)
          continue;
        global::System.Reflection.ParameterInfo[] parameters = methodInfo.GetParameters();
        if (parameters.Length != methodTypes.Length)
          continue;
        bool parametersMatch = true;
        for (int index = 0; index < parameters.Length; index++) {
          if (parameters[index].ParameterType != methodTypes[index]) {
            parametersMatch = false;
            break;
          }
        }
        if (parametersMatch && methodInfo.IsVirtual && methodInfo.DeclaringType.IsSubclassOf(typeof(Observer)) && methodInfo.DeclaringType != methodInfo.GetBaseDefinition().DeclaringType)
          return true;
      }
      return false;
    }

    /// <summary>
    /// Native entry point. It turns the int back into Level and wraps a nonzero item pointer in a
    /// non-owning LogItem, so the native item is never deleted by that wrapper; a zero pointer
    /// becomes null.
    /// </summary>
    private void SwigDirectorMethodonLogItem(int level, IntPtr item) {
      onLogItem((Level)level, (item == IntPtr.Zero) ? null : new LogItem(item, false));
    }

    /// <summary>
    /// Kept in a field so the delegate stays reachable as long as the observer, because native code
    /// holds only a function pointer to it.
    /// </summary>
    private SwigDelegateObserver_0 swigDelegate0;
    /// <summary>
    /// Parameter list an override must match exactly to be detected as onLogItem.
    /// </summary>
    private static global::System.Type[] swigMethodTypes0 = new global::System.Type[] { typeof(Level), typeof(LogItem) };
  }

}

}
