// Stands in for the native AVDECC controller library: executors.
using System;
using System.Runtime.InteropServices;

namespace la.avdecc {

/// <summary>
/// An executor running work in order.
/// </summary>
public class ExecutorWithDispatchQueue : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ExecutorWithDispatchQueue(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ExecutorWithDispatchQueue obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ExecutorWithDispatchQueue() {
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

  /// <summary>
  /// A new executor, to be registered with the executor manager.
  /// </summary>
  public static ExecutorWithDispatchQueue create(string name) {
    return new ExecutorWithDispatchQueue(la.native.NativeHandles.Own(new la.native.Executor { Name = name }), true);
  }
}

}
