// Stands in for the native AVDECC controller library: audio unit descriptor fields.
using System;
using System.Runtime.InteropServices;

namespace la.avdecc.entity.model {

/// <summary>
/// Changeable fields of an audio unit descriptor.
/// </summary>
public class AudioUnitNodeDynamicModel : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal AudioUnitNodeDynamicModel(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AudioUnitNodeDynamicModel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AudioUnitNodeDynamicModel() {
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

  private la.native.AudioUnitNodeDynamicModel Native => la.native.NativeHandles.Get<la.native.AudioUnitNodeDynamicModel>(swigCPtr);

  public SamplingRate currentSamplingRate {
    get {
      return new SamplingRate(la.native.NativeHandles.Ref(Native.CurrentSamplingRate), false);
    }
  }
}

}
