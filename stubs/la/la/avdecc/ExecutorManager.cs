// Stands in for the native AVDECC controller library: the executor manager.
using System;
using System.Runtime.InteropServices;

namespace la.avdecc {

/// <summary>
/// Registry of the named executors controllers run on.
/// </summary>
public class ExecutorManager : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ExecutorManager(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ExecutorManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ExecutorManager() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          la.native.NativeHandles.Free(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  private static readonly object _instance = new object();

  public static ExecutorManager getInstance() {
    return new ExecutorManager(la.native.NativeHandles.Ref(_instance), false);
  }

  public bool isExecutorRegistered(string name) {
    return la.native.Executors.IsRegistered(name);
  }

  /// <summary>
  /// Registers an executor under a name and returns the handle that keeps it.
  /// </summary>
  public ExecutorWrapper registerExecutor(string name, ExecutorWithDispatchQueue executor) {
    la.native.Executors.Register(name, la.native.NativeHandles.Get<la.native.Executor>(ExecutorWithDispatchQueue.getCPtr(executor)));
    return new ExecutorWrapper(la.native.NativeHandles.Own(name), true);
  }

  public void destroyExecutor(string name) {
    la.native.Executors.Destroy(name);
  }

  /// <summary>
  /// Handle of a registered executor.
  /// </summary>
  public class ExecutorWrapper : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ExecutorWrapper(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ExecutorWrapper obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ExecutorWrapper() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          la.native.NativeHandles.Free(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }
  }
}

}
