/*
 * Lets managed code implement a native callback that receives two entities, two descriptor
 * indices, a connection count, ConnectionFlags and a control status. After creating its owned
 * native object, the constructor uses reflection to find which of unmanagedAlloc, unmanagedRelease
 * and Invoke the runtime subclass overrides. It registers a delegate for each one with native
 * code. Native code then drives the handler's lifetime through alloc and release, and delivers
 * results through Invoke. The nested Action class forwards results to a plain seven-argument
 * delegate and uses a GCHandle to stay alive between alloc and release.
 */
using System;
using System.Runtime.InteropServices;

public abstract class Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatus : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Only the nested Action overrides touch this field. While it is allocated, it roots the handler
  /// for native code.
  /// </summary>
  private GCHandle _handle;

  internal Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatus(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatus obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatus obj) {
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
  /// Native code calls this through swigDelegate0. In Action it allocates _handle.
  /// </summary>
  protected abstract void unmanagedAlloc();

  /// <summary>
  /// Native code calls this through swigDelegate1. In Action it frees _handle when allocated.
  /// </summary>
  protected abstract void unmanagedRelease();

  protected abstract void Invoke(la.avdecc.controller.ControlledEntity talkerEntity, la.avdecc.controller.ControlledEntity listenerEntity, ushort talkerDescriptorIndex, ushort listenerDescriptorIndex, ushort connectionCount, ConnectionFlags flags, la.avdecc.entity.LocalEntity.ControlStatus status);

  public delegate void SwigDelegateHandler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatus_0();
  public delegate void SwigDelegateHandler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatus_1();
  /// <summary>
  /// Unlike the managed Invoke, entities and flags arrive as raw pointers and the status as int.
  /// </summary>
  public delegate void SwigDelegateHandler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatus_2(IntPtr talkerEntity, IntPtr listenerEntity, ushort talkerDescriptorIndex, ushort listenerDescriptorIndex, ushort connectionCount, IntPtr flags, int status);
  /// <summary>
  /// These fields hold the delegates passed to native code so they are not collected while native
  /// code may still call them.
  /// </summary>
  private SwigDelegateHandler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatus_0 swigDelegate0;
  private SwigDelegateHandler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatus_1 swigDelegate1;
  private SwigDelegateHandler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatus_2 swigDelegate2;

  /// <summary>
  /// Each delegate is created only when the matching method is overridden, otherwise it stays null.
  /// All three are then registered in one director_connect call.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("unmanagedAlloc", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateHandler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatus_0(SwigDirectorMethodunmanagedAlloc);
    if (SwigDerivedClassHasMethod("unmanagedRelease", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateHandler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatus_1(SwigDirectorMethodunmanagedRelease);
    if (SwigDerivedClassHasMethod("Invoke", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateHandler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatus_2(SwigDirectorMethodInvoke);
    avdeccControllerPINVOKE.Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatus_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // Non-public methods are included because the overridable members are protected.
    System.Reflection.MethodInfo[] methodInfos = GetType().GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
    foreach (System.Reflection.MethodInfo methodInfo in methodInfos) {
      if (methodInfo.DeclaringType == null || methodInfo.Name != methodName)
        continue;
      System.Reflection.ParameterInfo[] parameters = methodInfo.GetParameters();
      if (parameters.Length != methodTypes.Length)
        continue;
      bool parametersMatch = true;
      for (int i = 0; i < parameters.Length; i++) {
        if (parameters[i].ParameterType != methodTypes[i]) {
          parametersMatch = false;
          break;
        }
      }
      // The declaring-type comparison with GetBaseDefinition accepts only a real override in a
      // subclass, not a method the subclass merely inherits. Parameter types must match
      // swigMethodTypes exactly and in order.
      if (parametersMatch && methodInfo.IsVirtual && methodInfo.DeclaringType.IsSubclassOf(typeof(Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatus)) && methodInfo.DeclaringType != methodInfo.GetBaseDefinition().DeclaringType)
        return true;
    }
    return false;
  }

  private void SwigDirectorMethodunmanagedAlloc() {
    unmanagedAlloc();
  }

  private void SwigDirectorMethodunmanagedRelease() {
    unmanagedRelease();
  }

  private void SwigDirectorMethodInvoke(IntPtr talkerEntity, IntPtr listenerEntity, ushort talkerDescriptorIndex, ushort listenerDescriptorIndex, ushort connectionCount, IntPtr flags, int status) {
    // Entity pointers are wrapped as non-owning (false), with zero becoming null. The flags
    // pointer is wrapped with true, unlike the entities. The int status is cast back to the enum.
    Invoke((talkerEntity == IntPtr.Zero) ? null : new la.avdecc.controller.ControlledEntity(talkerEntity, false), (listenerEntity == IntPtr.Zero) ? null : new la.avdecc.controller.ControlledEntity(listenerEntity, false), talkerDescriptorIndex, listenerDescriptorIndex, connectionCount, new ConnectionFlags(flags, true), (la.avdecc.entity.LocalEntity.ControlStatus)status);
  }

  private static Type[] swigMethodTypes0 = new Type[0];
  private static Type[] swigMethodTypes1 = new Type[0];
  /// <summary>
  /// Invoke's signature as checked by reflection: two entities, three ushorts (two descriptor
  /// indices and the count), ConnectionFlags and the status.
  /// </summary>
  private static Type[] swigMethodTypes2 = new Type[] { typeof(la.avdecc.controller.ControlledEntity), typeof(la.avdecc.controller.ControlledEntity), typeof(ushort), typeof(ushort), typeof(ushort), typeof(ConnectionFlags), typeof(la.avdecc.entity.LocalEntity.ControlStatus) };
  /// <summary>
  /// The native object is created and owned first, because SwigDirectorConnect needs a valid
  /// swigCPtr.
  /// </summary>
  public Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatus() : this(avdeccControllerPINVOKE.new_Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatus(), true) {
    SwigDirectorConnect();
  }

  ~Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatus() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock and the zero check ensure the native delete runs at most once, even when Dispose and
  /// the finalizer both run.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccControllerPINVOKE.delete_Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatus(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public static implicit operator Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatusNative(Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatus handler) {
    // Every conversion produces a fresh native wrapper that owns its own native object.
    return new Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatusNative(handler);
  }

  /// <summary>
  /// Because base() connects the directors first, _callback is assigned only after the native side
  /// can already reach this object.
  /// </summary>
  public class Action : Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatus {
    private readonly Action<la.avdecc.controller.ControlledEntity,la.avdecc.controller.ControlledEntity,ushort,ushort,ushort,ConnectionFlags,la.avdecc.entity.LocalEntity.ControlStatus> _callback;
  
    public Action(Action<la.avdecc.controller.ControlledEntity, la.avdecc.controller.ControlledEntity, ushort, ushort, ushort, ConnectionFlags, la.avdecc.entity.LocalEntity.ControlStatus> callback) : base() {
      _callback = callback;
    }

    protected override void unmanagedAlloc() {
      // Roots this handler so native code can keep calling it after managed references are
      // dropped.
      _handle = GCHandle.Alloc(this);
    }
  
    protected override void unmanagedRelease() {
      // A release with no matching alloc, or a repeated release, does nothing, because Free clears
      // the field.
      if (_handle.IsAllocated) {
        _handle.Free();
      }
    }
  
    public static implicit operator Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatus.Action(Action<la.avdecc.controller.ControlledEntity, la.avdecc.controller.ControlledEntity, ushort, ushort, ushort, ConnectionFlags, la.avdecc.entity.LocalEntity.ControlStatus> callback) {
      return new Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatus.Action(callback);
    }
  
    protected override void Invoke(la.avdecc.controller.ControlledEntity arg0, la.avdecc.controller.ControlledEntity arg1, ushort arg2, ushort arg3, ushort arg4, ConnectionFlags arg5, la.avdecc.entity.LocalEntity.ControlStatus arg6) {
      // With a null callback, the notification is dropped.
      _callback?.Invoke(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
    }
  }
}
