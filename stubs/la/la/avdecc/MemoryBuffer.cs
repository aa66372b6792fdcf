// Stands in for the native AVDECC controller library: memory buffers.
using System;
using System.Runtime.InteropServices;
using System.Linq;

namespace la.avdecc {

/// <summary>
/// Bytes to write to or read from a device.
/// </summary>
public class MemoryBuffer : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal MemoryBuffer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MemoryBuffer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MemoryBuffer() {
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

  public MemoryBuffer() : this(la.native.NativeHandles.Own(new byte[0]), true) {
  }

  /// <summary>
  /// A copy of the first <paramref name="size"/> bytes of <paramref name="data"/>.
  /// </summary>
  public MemoryBuffer(byte[] data, uint size) : this(la.native.NativeHandles.Own(data.Take((int)size).ToArray()), true) {
  }

  public uint size() {
    return (uint)la.native.NativeHandles.Get<byte[]>(swigCPtr).Length;
  }
}

}
