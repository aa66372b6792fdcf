/*
 * Base for managed callbacks that native code invokes with a controlled entity and an AEM command
 * status. Constructing a derived instance first allocates a native object owned by the wrapper,
 * then connects director delegates so native calls to unmanagedAlloc, unmanagedRelease and Invoke
 * reach the overrides. A delegate is created only for a method the runtime type overrides; the
 * rest are passed as null. The nested Action adapts a plain delegate, and an implicit conversion
 * wraps any handler in a Handler_Entity_AemCommandStatusNative.
 */
using System;
using System.Runtime.InteropServices;

public abstract class Handler_Entity_AemCommandStatus : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private GCHandle _handle;
  /// <summary>
  /// Kept as fields so the function pointers handed to native code in SwigDirectorConnect stay
  /// backed by live delegates for as long as this object is reachable.
  /// </summary>
  private SwigDelegateHandler_Entity_AemCommandStatus_0 swigDelegate0;
  private SwigDelegateHandler_Entity_AemCommandStatus_1 swigDelegate1;
  private SwigDelegateHandler_Entity_AemCommandStatus_2 swigDelegate2;

  protected abstract void unmanagedAlloc();

  protected abstract void unmanagedRelease();

  protected abstract void Invoke(la.avdecc.controller.ControlledEntity entity, la.avdecc.entity.LocalEntity.AemCommandStatus status);

  internal Handler_Entity_AemCommandStatus(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Handler_Entity_AemCommandStatus obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(Handler_Entity_AemCommandStatus obj) {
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

  ~Handler_Entity_AemCommandStatus() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The handle is zeroed after the first pass, so repeat calls are no-ops. The native delete
  /// happens only while swigCMemOwn is set.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccControllerPINVOKE.delete_Handler_Entity_AemCommandStatus(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public static implicit operator Handler_Entity_AemCommandStatusNative(Handler_Entity_AemCommandStatus handler) {
    return new Handler_Entity_AemCommandStatusNative(handler);
  }

  /// <summary>
  /// The implicit base constructor call runs before _callback is assigned, so the native object
  /// exists and the directors are connected before the callback is stored.
  /// </summary>
  public class Action : Handler_Entity_AemCommandStatus {
    private readonly global::System.Action<la.avdecc.controller.ControlledEntity, la.avdecc.entity.LocalEntity.AemCommandStatus> _callback;

    public Action(global::System.Action<la.avdecc.controller.ControlledEntity, la.avdecc.entity.LocalEntity.AemCommandStatus> callback) {
      _callback = callback;
    }

    /// <summary>
    /// A Normal GCHandle keeps this Action alive without pinning it, even when no managed reference
    /// remains, until unmanagedRelease frees it.
    /// </summary>
    protected override void unmanagedAlloc() {
      _handle = GCHandle.Alloc(this, GCHandleType.Normal);
    }
    protected override void unmanagedRelease() {
      // Frees only an allocated handle, so a repeated release or a release without a prior alloc
      // is harmless.
      if (_handle.IsAllocated) {
        _handle.Free();
      }
    }
    
      public static implicit operator Action(global::System.Action<la.avdecc.controller.ControlledEntity, la.avdecc.entity.LocalEntity.AemCommandStatus> callback)
      {
        return new Action(callback);
      }
    
      protected override void Invoke(la.avdecc.controller.ControlledEntity arg0, la.avdecc.entity.LocalEntity.AemCommandStatus arg1) {
      // Does nothing when the callback is null.
      _callback?.Invoke(arg0, arg1);
    }

    
  }

  /// <summary>
  /// The native object is created first, so swigCPtr is valid when SwigDirectorConnect passes it to
  /// native code.
  /// </summary>
  public Handler_Entity_AemCommandStatus() : this(avdeccControllerPINVOKE.new_Handler_Entity_AemCommandStatus(), true) {
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("unmanagedAlloc", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateHandler_Entity_AemCommandStatus_0(SwigDirectorMethodunmanagedAlloc);
    if (SwigDerivedClassHasMethod("unmanagedRelease", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateHandler_Entity_AemCommandStatus_1(SwigDirectorMethodunmanagedRelease);
    if (SwigDerivedClassHasMethod("Invoke", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateHandler_Entity_AemCommandStatus_2(SwigDirectorMethodInvoke);
    avdeccControllerPINVOKE.Handler_Entity_AemCommandStatus_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2);
  }

  /// <summary>
  /// GetType returns the runtime derived type even while the base constructor runs. A method
  /// matches when its name and exact parameter types agree, it is virtual, it is declared in a
  /// subclass, and its base definition lives in another type, meaning it overrides. Example:
  /// Action.Invoke is declared in Action, while its base definition is declared here, so the result
  /// is true.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    var methodInfo = GetType().GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);

    foreach(var mi in methodInfo)
      if (mi.DeclaringType != null && mi.Name == methodName) {
        var parameters = mi.GetParameters();
        if (parameters.Length == methodTypes.Length) {
          bool matched = true;
          for (int i = 0; i < parameters.Length; i++) {
            if (parameters[i].ParameterType != methodTypes[i]) {
              matched = false;
              break;
            }
          }
          if (matched && mi.IsVirtual && mi.DeclaringType.IsSubclassOf(typeof(Handler_Entity_AemCommandStatus)) && mi.DeclaringType != mi.GetBaseDefinition().DeclaringType)
            return true;
        }
      }
    return false;
  }

  private void SwigDirectorMethodunmanagedAlloc() {
    unmanagedAlloc();
  }

  private void SwigDirectorMethodunmanagedRelease() {
    unmanagedRelease();
  }

  /// <summary>
  /// A zero entity pointer becomes null. Otherwise the entity is wrapped without ownership, so
  /// disposing that wrapper leaves the native entity intact. The int status is cast back to the
  /// enum.
  /// </summary>
  private void SwigDirectorMethodInvoke(global::System.IntPtr entity, int status) {
    Invoke(entity == IntPtr.Zero ? null : new la.avdecc.controller.ControlledEntity(entity, false), (la.avdecc.entity.LocalEntity.AemCommandStatus)status);
  }

  /// <summary>
  /// The expected parameter lists for delegates 0, 1 and 2, in that order; they must match the
  /// override signatures exactly.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] {  };
  private static Type[] swigMethodTypes1 = new Type[] {  };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(la.avdecc.controller.ControlledEntity), typeof(la.avdecc.entity.LocalEntity.AemCommandStatus) };

  public delegate void SwigDelegateHandler_Entity_AemCommandStatus_0();
  public delegate void SwigDelegateHandler_Entity_AemCommandStatus_1();
  public delegate void SwigDelegateHandler_Entity_AemCommandStatus_2(global::System.IntPtr entity, int status);
}
