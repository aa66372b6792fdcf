// Stands in for the native AVDECC controller library: sampling rates.
using System;
using System.Runtime.InteropServices;

namespace la.avdecc.entity.model {

/// <summary>
/// A sampling rate as its raw value.
/// </summary>
public class SamplingRate : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SamplingRate(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SamplingRate obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SamplingRate() {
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

  private la.native.SamplingRate Native => la.native.NativeHandles.Get<la.native.SamplingRate>(swigCPtr);

  public SamplingRate(uint value) : this(la.native.NativeHandles.Own(new la.native.SamplingRate { Value = value }), true) {
  }

  public static SamplingRate getNullSamplingRate() {
    return new SamplingRate(0);
  }

  public uint getValue() {
    return Native.Value;
  }
}

}
