/*
 * Base for managed callbacks that native code invokes with a controlled entity, an AEM command
 * status and a ushort operation ID. The public constructor allocates an owned native object, then
 * connects director delegates for each of unmanagedAlloc, unmanagedRelease and Invoke that the
 * runtime type overrides; the rest go over as null. Native calls then reach the overrides through
 * the SwigDirectorMethod wrappers. The nested Action adapts a three-argument delegate, and an
 * implicit conversion produces a Handler_Entity_AemCommandStatus_OperationIDNative.
 */
using System;
using System.Runtime.InteropServices;

public abstract class Handler_Entity_AemCommandStatus_OperationID : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private GCHandle _handle;
  /// <summary>
  /// Stored in fields so the delegates behind the function pointers passed to native code are not
  /// collected while this object is reachable.
  /// </summary>
  private SwigDelegateHandler_Entity_AemCommandStatus_OperationID_0 swigDelegate0;
  private SwigDelegateHandler_Entity_AemCommandStatus_OperationID_1 swigDelegate1;
  private SwigDelegateHandler_Entity_AemCommandStatus_OperationID_2 swigDelegate2;

  protected abstract void unmanagedAlloc();

  protected abstract void unmanagedRelease();

  protected abstract void Invoke(la.avdecc.controller.ControlledEntity entity, la.avdecc.entity.LocalEntity.AemCommandStatus status, ushort operationID);

  internal Handler_Entity_AemCommandStatus_OperationID(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Handler_Entity_AemCommandStatus_OperationID obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(Handler_Entity_AemCommandStatus_OperationID obj) {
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

  ~Handler_Entity_AemCommandStatus_OperationID() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Zeroing the handle makes later calls, including the finalizer, return without work. The native
  /// delete runs only while this wrapper owns the object.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccControllerPINVOKE.delete_Handler_Entity_AemCommandStatus_OperationID(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public static implicit operator Handler_Entity_AemCommandStatus_OperationIDNative(Handler_Entity_AemCommandStatus_OperationID handler) {
    return new Handler_Entity_AemCommandStatus_OperationIDNative(handler);
  }

  /// <summary>
  /// Its constructor implicitly calls the public base constructor, which allocates the native
  /// object and connects directors before _callback is set.
  /// </summary>
  public class Action : Handler_Entity_AemCommandStatus_OperationID {
    private readonly global::System.Action<la.avdecc.controller.ControlledEntity, la.avdecc.entity.LocalEntity.AemCommandStatus, ushort> _callback;

    public Action(global::System.Action<la.avdecc.controller.ControlledEntity, la.avdecc.entity.LocalEntity.AemCommandStatus, ushort> callback) {
      _callback = callback;
    }

    /// <summary>
    /// A Normal handle roots this Action without pinning it, so it survives with no managed
    /// references until unmanagedRelease runs.
    /// </summary>
    protected override void unmanagedAlloc() {
      _handle = GCHandle.Alloc(this, GCHandleType.Normal);
    }
    /// <summary>
    /// The IsAllocated check makes a second release, or a release with no matching alloc, a no-op.
    /// </summary>
    protected override void unmanagedRelease() {
      if (_handle.IsAllocated) {
        _handle.Free();
      }
    }
    
      public static implicit operator Action(global::System.Action<la.avdecc.controller.ControlledEntity, la.avdecc.entity.LocalEntity.AemCommandStatus, ushort> callback)
      {
        return new Action(callback);
      }
    
      protected override void Invoke(la.avdecc.controller.ControlledEntity arg0, la.avdecc.entity.LocalEntity.AemCommandStatus arg1, ushort arg2) {
      // A null callback makes this a no-op.
      _callback?.Invoke(arg0, arg1, arg2);
    }

    
  }

  /// <summary>
  /// Allocation must come first: SwigDirectorConnect passes swigCPtr to native code.
  /// </summary>
  public Handler_Entity_AemCommandStatus_OperationID() : this(avdeccControllerPINVOKE.new_Handler_Entity_AemCommandStatus_OperationID(), true) {
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("unmanagedAlloc", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateHandler_Entity_AemCommandStatus_OperationID_0(SwigDirectorMethodunmanagedAlloc);
    if (SwigDerivedClassHasMethod("unmanagedRelease", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateHandler_Entity_AemCommandStatus_OperationID_1(SwigDirectorMethodunmanagedRelease);
    if (SwigDerivedClassHasMethod("Invoke", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateHandler_Entity_AemCommandStatus_OperationID_2(SwigDirectorMethodInvoke);
    avdeccControllerPINVOKE.Handler_Entity_AemCommandStatus_OperationID_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2);
  }

  /// <summary>
  /// Reflection sees the runtime derived type even during the base constructor. A candidate needs
  /// the same name, exactly the listed parameter types, virtual dispatch, a declaring type below
  /// this class, and a base definition declared elsewhere. Example: Action's
  /// Invoke(ControlledEntity, AemCommandStatus, ushort) is declared in Action and defined here, so
  /// it counts; a method declared only in this class does not.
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
          if (matched && mi.IsVirtual && mi.DeclaringType.IsSubclassOf(typeof(Handler_Entity_AemCommandStatus_OperationID)) && mi.DeclaringType != mi.GetBaseDefinition().DeclaringType)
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
  /// A zero entity pointer becomes null, and any other is wrapped without ownership so the native
  /// entity is not deleted through it. The status int is cast back to the enum, and the operation
  /// ID passes through unchanged.
  /// </summary>
  private void SwigDirectorMethodInvoke(global::System.IntPtr entity, int status, ushort operationID) {
    Invoke(entity == IntPtr.Zero ? null : new la.avdecc.controller.ControlledEntity(entity, false), (la.avdecc.entity.LocalEntity.AemCommandStatus)status, operationID);
  }

  /// <summary>
  /// The parameter lists the overrides must match exactly, indexed like the delegates 0, 1 and 2.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] {  };
  private static Type[] swigMethodTypes1 = new Type[] {  };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(la.avdecc.controller.ControlledEntity), typeof(la.avdecc.entity.LocalEntity.AemCommandStatus), typeof(ushort) };

  public delegate void SwigDelegateHandler_Entity_AemCommandStatus_OperationID_0();
  public delegate void SwigDelegateHandler_Entity_AemCommandStatus_OperationID_1();
  public delegate void SwigDelegateHandler_Entity_AemCommandStatus_OperationID_2(global::System.IntPtr entity, int status, ushort operationID);
}
