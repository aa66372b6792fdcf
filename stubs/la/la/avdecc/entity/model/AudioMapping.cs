// Stands in for the native AVDECC controller library: audio channel mappings.
using System;
using System.Runtime.InteropServices;

namespace la.avdecc.entity.model {

/// <summary>
/// One mapping between a stream channel and a cluster channel.
/// </summary>
public class AudioMapping : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal AudioMapping(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AudioMapping obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AudioMapping() {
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

  private la.native.AudioMapping Native => la.native.NativeHandles.Get<la.native.AudioMapping>(swigCPtr);

  public ushort streamIndex {
    get {
      return Native.StreamIndex;
    }
  }

  public ushort streamChannel {
    get {
      return Native.StreamChannel;
    }
  }

  public ushort clusterOffset {
    get {
      return Native.ClusterOffset;
    }
  }

  public ushort clusterChannel {
    get {
      return Native.ClusterChannel;
    }
  }
}

}
