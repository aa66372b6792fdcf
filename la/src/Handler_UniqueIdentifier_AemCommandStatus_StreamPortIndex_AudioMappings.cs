/*
 * Lets managed code serve as a native callback handler for a controller reply that reports an
 * entity ID, a command status, a stream port index and a list of audio mappings. The public
 * constructor creates an owned native object. Reflection then checks which of unmanagedAlloc,
 * unmanagedRelease and Invoke the runtime type overrides, and a delegate is registered for each
 * one found. Native calls arrive at the private director methods, which wrap pointers before
 * calling the overrides. Action adapts a delegate, and a conversion operator produces the Native
 * wrapper.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

public abstract class Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappings : IDisposable {
  /// <summary>
  /// Native object address, kept alongside this wrapper by HandleRef during native calls and zeroed
  /// after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Only the nested Action class allocates or frees this handle; while allocated it keeps the
  /// handler from being collected.
  /// </summary>
  private GCHandle _handle;
  /// <summary>
  /// Decides whether Dispose deletes the native object; swigRelease clears it to hand ownership
  /// away.
  /// </summary>
  protected bool swigCMemOwn;

  public delegate void SwigDelegateHandler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappings_0();
  public delegate void SwigDelegateHandler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappings_1();
  public delegate void SwigDelegateHandler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappings_2(IntPtr controller, IntPtr entityID, int status, ushort streamPortIndex, IntPtr mappings);

  /// <summary>
  /// Null for any method the runtime type leaves abstract; stored in fields so the delegates handed
  /// to native code stay reachable with this wrapper.
  /// </summary>
  private SwigDelegateHandler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappings_0 swigDelegate0;
  private SwigDelegateHandler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappings_1 swigDelegate1;
  private SwigDelegateHandler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappings_2 swigDelegate2;

  /// <summary>
  /// Expected parameter types for each director method, checked by SwigDerivedClassHasMethod; an
  /// empty array matches a method with no parameters.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[]{  };
  private static Type[] swigMethodTypes1 = new Type[]{  };
  private static Type[] swigMethodTypes2 = new Type[]{ typeof(la.avdecc.entity.controller.Interface), typeof(la.avdecc.UniqueIdentifier), typeof(la.avdecc.entity.LocalEntity.AemCommandStatus), typeof(ushort), typeof(AudioMappingVector) };

  protected abstract void unmanagedAlloc();
  protected abstract void unmanagedRelease();
  protected abstract void Invoke(la.avdecc.entity.controller.Interface controller, la.avdecc.UniqueIdentifier entityID, la.avdecc.entity.LocalEntity.AemCommandStatus status, ushort streamPortIndex, AudioMappingVector mappings);

  /// <summary>
  /// Wraps a pointer that already exists; no director delegates are connected on this path.
  /// </summary>
  internal Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappings(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappings obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  /// <summary>
  /// When the wrapper owns the memory, clearing the flag first lets Dispose forget the pointer
  /// without deleting it, and the pointer is returned to the caller. Without ownership it throws,
  /// and null yields a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappings obj) {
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
  
  ~Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappings() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// After the first call the handle is zero, so later calls, including the finalizer's, do
  /// nothing. Owned native memory is deleted whichever path calls this method.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccPINVOKE.delete_Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappings(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Turns a delegate into a handler; base() creates the native object and connects the director,
  /// which finds all three overrides here.
  /// </summary>
  public class Action : Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappings {
    readonly Action<la.avdecc.entity.controller.Interface, la.avdecc.UniqueIdentifier, la.avdecc.entity.LocalEntity.AemCommandStatus, ushort, AudioMappingVector> _callback;
    
    public Action(Action<la.avdecc.entity.controller.Interface, la.avdecc.UniqueIdentifier, la.avdecc.entity.LocalEntity.AemCommandStatus, ushort, AudioMappingVector> callback): base() {
      this._callback = callback;
    }

    protected override void unmanagedAlloc() {
      // A Normal handle roots the object without pinning it, so the collector cannot reclaim it
      // while the native side may still call back.
      this._handle = GCHandle.Alloc(this, GCHandleType.Normal);
    }

    protected override void unmanagedRelease() {
      // GCHandle.Free throws on a handle that is not allocated, so a release with no alloc, or a
      // repeat release, is skipped.
      if (this._handle.IsAllocated) {
        this._handle.Free();
      }
    }
    
    /// <summary>
    /// Allows a lambda to be supplied wherever this handler type is expected.
    /// </summary>
    public static implicit operator Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappings.Action (Action<la.avdecc.entity.controller.Interface, la.avdecc.UniqueIdentifier, la.avdecc.entity.LocalEntity.AemCommandStatus, ushort, AudioMappingVector> callback) {
      return new Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappings.Action(callback);
    }

    protected override void Invoke(la.avdecc.entity.controller.Interface arg0, la.avdecc.UniqueIdentifier arg1, la.avdecc.entity.LocalEntity.AemCommandStatus arg2, ushort arg3, AudioMappingVector arg4) {
      // Forwards the arguments unchanged; with a null callback nothing happens.
      this._callback?.Invoke(arg0, arg1, arg2, arg3, arg4);
    }
  }

  /// <summary>
  /// Creates a native object owned by this wrapper, then registers the director delegates on it.
  /// </summary>
  public Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappings() : this(avdeccPINVOKE.new_Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappings(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// Depends on swigCPtr already being set by the constructor chain.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("unmanagedAlloc", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateHandler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappings_0(SwigDirectorMethodunmanagedAlloc);
    if (SwigDerivedClassHasMethod("unmanagedRelease", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateHandler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappings_1(SwigDirectorMethodunmanagedRelease);
    if (SwigDerivedClassHasMethod("Invoke", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateHandler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappings_2(SwigDirectorMethodInvoke);
    avdeccPINVOKE.Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappings_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2);
  }

  /// <summary>
  /// A method counts only if its name and exact parameter types match, it is virtual, its declaring
  /// type is a subclass of this class, and its base definition is declared in a different type. The
  /// last test is what separates an override in Action from the abstract declaration here.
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
      bool hasDerivedMethod = parametersMatch && methodInfo.IsVirtual && methodInfo.DeclaringType.IsSubclassOf(typeof(Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappings)) && methodInfo.DeclaringType != methodInfo.GetBaseDefinition().DeclaringType;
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
  /// A zero controller becomes null, and otherwise a non-owning wrapper is made. The entity ID
  /// wrapper takes ownership, while the mappings wrapper does not. The int status is cut to ushort
  /// before the enum cast, so 65536 maps to 0.
  /// </summary>
  private void SwigDirectorMethodInvoke(IntPtr controller, IntPtr entityID, int status, ushort streamPortIndex, IntPtr mappings) {
    Invoke((controller == IntPtr.Zero) ? null : new la.avdecc.entity.controller.Interface(controller, false), new la.avdecc.UniqueIdentifier(entityID, true), (la.avdecc.entity.LocalEntity.AemCommandStatus)(ushort)status, streamPortIndex, new AudioMappingVector(mappings, false));
  }

  /// <summary>
  /// Wraps this handler's native pointer in a new Native object; the handler keeps its own
  /// ownership.
  /// </summary>
  public static implicit operator Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappingsNative (Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappings handler) {
    return new Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappingsNative(handler);
  }
}
