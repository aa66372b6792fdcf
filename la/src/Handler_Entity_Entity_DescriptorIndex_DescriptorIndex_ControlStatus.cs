/*
 * Lets managed code implement a native callback that receives a talker and a listener entity,
 * their two descriptor indices and a control status. The constructor creates an owned native
 * object and then connects it to managed delegates, one for each method the runtime subclass
 * overrides. Native code calls back through those delegates into unmanagedAlloc, unmanagedRelease
 * and Invoke. The nested Action class adapts a plain five-argument delegate. It holds a GCHandle
 * on itself between the native alloc and release calls, so it is not collected while native code
 * can still reach it.
 */
using System;
using System.Runtime.InteropServices;

public abstract class Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatus : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Set and freed only by the nested Action overrides. While it is allocated, the handler cannot
  /// be garbage collected even if no managed reference remains.
  /// </summary>
  private GCHandle _handle;

  internal Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatus(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatus obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatus obj) {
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
  /// Reached from native code through swigDelegate0. Action's override allocates _handle here.
  /// </summary>
  protected abstract void unmanagedAlloc();

  /// <summary>
  /// Reached through swigDelegate1. Action's override frees _handle if it is allocated.
  /// </summary>
  protected abstract void unmanagedRelease();

  protected abstract void Invoke(la.avdecc.controller.ControlledEntity talkerEntity, la.avdecc.controller.ControlledEntity listenerEntity, ushort talkerDescriptorIndex, ushort listenerDescriptorIndex, la.avdecc.entity.LocalEntity.ControlStatus status);

  public delegate void SwigDelegateHandler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatus_0();
  public delegate void SwigDelegateHandler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatus_1();
  /// <summary>
  /// The native-side shape of Invoke: entities arrive as raw pointers and the status as int, and
  /// SwigDirectorMethodInvoke converts both.
  /// </summary>
  public delegate void SwigDelegateHandler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatus_2(IntPtr talkerEntity, IntPtr listenerEntity, ushort talkerDescriptorIndex, ushort listenerDescriptorIndex, int status);
  /// <summary>
  /// Kept in fields so the delegates handed to native code stay reachable as long as this object
  /// does. If one were collected, native code would be left calling a dead function pointer.
  /// </summary>
  private SwigDelegateHandler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatus_0 swigDelegate0;
  private SwigDelegateHandler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatus_1 swigDelegate1;
  private SwigDelegateHandler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatus_2 swigDelegate2;

  /// <summary>
  /// A delegate left null for a method the subclass does not override is passed to director_connect
  /// as null.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("unmanagedAlloc", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateHandler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatus_0(SwigDirectorMethodunmanagedAlloc);
    if (SwigDerivedClassHasMethod("unmanagedRelease", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateHandler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatus_1(SwigDirectorMethodunmanagedRelease);
    if (SwigDerivedClassHasMethod("Invoke", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateHandler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatus_2(SwigDirectorMethodInvoke);
    avdeccControllerPINVOKE.Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatus_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // Includes public and non-public instance methods of the runtime type, inherited ones
    // included, because the abstract members are protected.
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
      // A method counts only if it is virtual, declared in a subclass, and declared in a type
      // other than its base definition's, which means it overrides rather than merely inherits.
      // Action overrides all three methods, so it gets all three delegates.
      if (parametersMatch && methodInfo.IsVirtual && methodInfo.DeclaringType.IsSubclassOf(typeof(Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatus)) && methodInfo.DeclaringType != methodInfo.GetBaseDefinition().DeclaringType)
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

  private void SwigDirectorMethodInvoke(IntPtr talkerEntity, IntPtr listenerEntity, ushort talkerDescriptorIndex, ushort listenerDescriptorIndex, int status) {
    // Entity pointers are wrapped without ownership (false), so disposing those wrappers never
    // deletes the native entities, and a zero pointer becomes null. The int status is cast back to
    // the enum.
    Invoke((talkerEntity == IntPtr.Zero) ? null : new la.avdecc.controller.ControlledEntity(talkerEntity, false), (listenerEntity == IntPtr.Zero) ? null : new la.avdecc.controller.ControlledEntity(listenerEntity, false), talkerDescriptorIndex, listenerDescriptorIndex, (la.avdecc.entity.LocalEntity.ControlStatus)status);
  }

  /// <summary>
  /// Parameter signatures checked by SwigDerivedClassHasMethod: none for the two lifecycle methods,
  /// and the five types of Invoke in declaration order.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[0];
  private static Type[] swigMethodTypes1 = new Type[0];
  private static Type[] swigMethodTypes2 = new Type[] { typeof(la.avdecc.controller.ControlledEntity), typeof(la.avdecc.controller.ControlledEntity), typeof(ushort), typeof(ushort), typeof(la.avdecc.entity.LocalEntity.ControlStatus) };
  /// <summary>
  /// SwigDirectorConnect must run after the native object exists, because it passes swigCPtr to
  /// director_connect.
  /// </summary>
  public Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatus() : this(avdeccControllerPINVOKE.new_Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatus(), true) {
    SwigDirectorConnect();
  }

  ~Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatus() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Deletes the owned native object at most once, then zeroes swigCPtr so later native calls
  /// receive a null pointer.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccControllerPINVOKE.delete_Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatus(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public static implicit operator Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatusNative(Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatus handler) {
    // Each conversion creates a new owning native wrapper around this handler's pointer, so two
    // conversions yield two separate native objects.
    return new Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatusNative(handler);
  }

  /// <summary>
  /// The base constructor runs first, so the directors are already connected when _callback is
  /// assigned.
  /// </summary>
  public class Action : Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatus {
    private readonly Action<la.avdecc.controller.ControlledEntity,la.avdecc.controller.ControlledEntity,ushort,ushort,la.avdecc.entity.LocalEntity.ControlStatus> _callback;
  
    public Action(Action<la.avdecc.controller.ControlledEntity, la.avdecc.controller.ControlledEntity, ushort, ushort, la.avdecc.entity.LocalEntity.ControlStatus> callback) : base() {
      _callback = callback;
    }

    protected override void unmanagedAlloc() {
      // Keeps this handler reachable for native code after every managed reference to it is gone.
      _handle = GCHandle.Alloc(this);
    }
  
    protected override void unmanagedRelease() {
      // The IsAllocated check turns a release with no prior alloc, or a second release, into a
      // no-op, because Free clears the field.
      if (_handle.IsAllocated) {
        _handle.Free();
      }
    }
  
    public static implicit operator Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatus.Action(Action<la.avdecc.controller.ControlledEntity, la.avdecc.controller.ControlledEntity, ushort, ushort, la.avdecc.entity.LocalEntity.ControlStatus> callback) {
      return new Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatus.Action(callback);
    }
  
    protected override void Invoke(la.avdecc.controller.ControlledEntity arg0, la.avdecc.controller.ControlledEntity arg1, ushort arg2, ushort arg3, la.avdecc.entity.LocalEntity.ControlStatus arg4) {
      // With a null callback, a native notification is silently ignored.
      _callback?.Invoke(arg0, arg1, arg2, arg3, arg4);
    }
  }
}
