/*
 * Lets managed code act as a native callback handler for a controller reply that carries an entity
 * ID, a command status, a stream index, valid-counter flags and descriptor counters. Constructing
 * any derived instance creates the native object and then uses reflection to find which of the
 * three abstract methods the runtime type overrides. The native side gets one delegate per
 * override, and a null for each method that is not overridden. Native callbacks enter through the
 * private director methods, which wrap raw pointers into managed objects before calling the
 * overrides. The nested Action class adapts a plain delegate, and an implicit conversion wraps any
 * handler in its Native counterpart.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

public abstract class Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCounters : IDisposable {
  /// <summary>
  /// Address of the native object, tied to this wrapper by HandleRef so the wrapper stays reachable
  /// during a native call that receives it; it is reset to zero by Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Written only by the nested Action class, which as a nested type can reach this private field;
  /// a Normal handle roots the handler until unmanagedRelease frees it.
  /// </summary>
  private GCHandle _handle;
  /// <summary>
  /// True while this wrapper must delete the native object on Dispose; cleared once ownership is
  /// handed over or the object is deleted.
  /// </summary>
  protected bool swigCMemOwn;

  public delegate void SwigDelegateHandler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCounters_0();
  public delegate void SwigDelegateHandler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCounters_1();
  public delegate void SwigDelegateHandler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCounters_2(IntPtr controller, IntPtr entityID, int status, ushort streamIndex, IntPtr validCounters, IntPtr counters);

  /// <summary>
  /// Each field stays null when the runtime type does not override the matching method; keeping the
  /// delegates in fields keeps them reachable for as long as this wrapper is.
  /// </summary>
  private SwigDelegateHandler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCounters_0 swigDelegate0;
  private SwigDelegateHandler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCounters_1 swigDelegate1;
  private SwigDelegateHandler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCounters_2 swigDelegate2;

  /// <summary>
  /// Parameter lists that SwigDerivedClassHasMethod uses to recognise overrides, in the same order
  /// as the three delegates; the first two are empty for the parameterless methods.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[]{  };
  private static Type[] swigMethodTypes1 = new Type[]{  };
  private static Type[] swigMethodTypes2 = new Type[]{ typeof(la.avdecc.entity.controller.Interface), typeof(la.avdecc.UniqueIdentifier), typeof(la.avdecc.entity.LocalEntity.AemCommandStatus), typeof(ushort), typeof(StreamOutputCounterValidFlags), typeof(DescriptorCounterArray) };

  protected abstract void unmanagedAlloc();
  protected abstract void unmanagedRelease();
  protected abstract void Invoke(la.avdecc.entity.controller.Interface controller, la.avdecc.UniqueIdentifier entityID, la.avdecc.entity.LocalEntity.AemCommandStatus status, ushort streamIndex, StreamOutputCounterValidFlags validCounters, DescriptorCounterArray counters);

  /// <summary>
  /// Wraps an existing native pointer without connecting any director delegates; cMemoryOwn decides
  /// whether Dispose deletes that pointer.
  /// </summary>
  internal Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCounters(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCounters obj) {
    // A null wrapper maps to a zero handle, so null can be passed to native calls as a null
    // pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  /// <summary>
  /// Hands ownership to the caller: clearing swigCMemOwn before Dispose makes Dispose drop the
  /// pointer without deleting it, and the saved handle is returned. It throws when this wrapper
  /// does not own the memory, and a null argument gives a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCounters obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }
  
  ~Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCounters() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock keeps two callers from both deleting the object, and the zero check makes a second
  /// Dispose, or a finalizer run after Dispose, do nothing. The disposing flag is never read, so
  /// the finalizer path also deletes owned native memory.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccPINVOKE.delete_Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCounters(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Adapts a delegate into a handler; base() runs the public constructor, so the native object is
  /// created and all three overrides below get connected.
  /// </summary>
  public class Action : Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCounters {
    readonly Action<la.avdecc.entity.controller.Interface, la.avdecc.UniqueIdentifier, la.avdecc.entity.LocalEntity.AemCommandStatus, ushort, StreamOutputCounterValidFlags, DescriptorCounterArray> _callback;
    
    public Action(Action<la.avdecc.entity.controller.Interface, la.avdecc.UniqueIdentifier, la.avdecc.entity.LocalEntity.AemCommandStatus, ushort, StreamOutputCounterValidFlags, DescriptorCounterArray> callback): base() {
      this._callback = callback;
    }

    protected override void unmanagedAlloc() {
      // Does not pin the object but roots it, so it is not collected while the native side still
      // holds only the delegates that point back to it.
      this._handle = GCHandle.Alloc(this, GCHandleType.Normal);
    }

    protected override void unmanagedRelease() {
      // Guarded because GCHandle.Free throws on an unallocated handle, which would happen on a
      // release without an alloc or on a second release.
      if (this._handle.IsAllocated) {
        this._handle.Free();
      }
    }
    
    /// <summary>
    /// Lets a lambda or method group be passed wherever this handler type is expected.
    /// </summary>
    public static implicit operator Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCounters.Action (Action<la.avdecc.entity.controller.Interface, la.avdecc.UniqueIdentifier, la.avdecc.entity.LocalEntity.AemCommandStatus, ushort, StreamOutputCounterValidFlags, DescriptorCounterArray> callback) {
      return new Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCounters.Action(callback);
    }

    protected override void Invoke(la.avdecc.entity.controller.Interface arg0, la.avdecc.UniqueIdentifier arg1, la.avdecc.entity.LocalEntity.AemCommandStatus arg2, ushort arg3, StreamOutputCounterValidFlags arg4, DescriptorCounterArray arg5) {
      // A null callback turns the call into a no-op.
      this._callback?.Invoke(arg0, arg1, arg2, arg3, arg4, arg5);
    }
  }

  /// <summary>
  /// Creates and owns a fresh native object, then connects the director; every derived class,
  /// Action included, goes through this path.
  /// </summary>
  public Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCounters() : this(avdeccPINVOKE.new_Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCounters(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// Must run after swigCPtr is set, because the delegates are registered on that native object.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("unmanagedAlloc", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateHandler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCounters_0(SwigDirectorMethodunmanagedAlloc);
    if (SwigDerivedClassHasMethod("unmanagedRelease", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateHandler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCounters_1(SwigDirectorMethodunmanagedRelease);
    if (SwigDerivedClassHasMethod("Invoke", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateHandler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCounters_2(SwigDirectorMethodInvoke);
    avdeccPINVOKE.Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCounters_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2);
  }

  /// <summary>
  /// Scans all instance methods of the runtime type for one that has methodName as its name, has
  /// exactly the parameter types in methodTypes, is virtual, is declared in a subclass, and
  /// overrides a declaration made elsewhere. For Action.Invoke, DeclaringType is Action and
  /// GetBaseDefinition().DeclaringType is the abstract base, so it counts; the abstract declaration
  /// itself fails the subclass test.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    MethodInfo[] methodInfos = GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
    foreach (MethodInfo methodInfo in methodInfos) {
      if (methodInfo.DeclaringType == null || methodInfo.Name != methodName)
        continue;
      ParameterInfo[] parameterInfos = methodInfo.GetParameters();
      if (parameterInfos.Length != methodTypes.Length)
        continue;
      bool parametersMatch = true;
      for (int i = 0; i < parameterInfos.Length; i++) {
        if (parameterInfos[i].ParameterType != methodTypes[i]) {
          parametersMatch = false;
          break;
        }
      }
      bool hasDerivedMethod = parametersMatch && methodInfo.IsVirtual && methodInfo.DeclaringType.IsSubclassOf(typeof(Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCounters)) && methodInfo.DeclaringType != methodInfo.GetBaseDefinition().DeclaringType;
      if (hasDerivedMethod)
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

  /// <summary>
  /// A zero controller becomes null, and a non-zero one becomes a non-owning wrapper. The entity ID
  /// and flag wrappers take ownership, while the counters wrapper does not. Status arrives as int
  /// and is narrowed to ushort before the enum cast, so 65537 becomes 1.
  /// </summary>
  private void SwigDirectorMethodInvoke(IntPtr controller, IntPtr entityID, int status, ushort streamIndex, IntPtr validCounters, IntPtr counters) {
    Invoke((controller == IntPtr.Zero) ? null : new la.avdecc.entity.controller.Interface(controller, false), new la.avdecc.UniqueIdentifier(entityID, true), (la.avdecc.entity.LocalEntity.AemCommandStatus)(ushort)status, streamIndex, new StreamOutputCounterValidFlags(validCounters, true), new DescriptorCounterArray(counters, false));
  }

  /// <summary>
  /// Builds a new Native object from this handler's native pointer; the handler is neither disposed
  /// nor released by the conversion.
  /// </summary>
  public static implicit operator Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCountersNative (Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCounters handler) {
    return new Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCountersNative(handler);
  }
}
