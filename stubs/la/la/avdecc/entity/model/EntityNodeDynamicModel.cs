// Stands in for the native AVDECC controller library: entity descriptor fields.
using System;
using System.Runtime.InteropServices;

namespace la.avdecc.entity.model {

/// <summary>
/// Changeable fields of the entity descriptor.
/// </summary>
public class EntityNodeDynamicModel : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EntityNodeDynamicModel(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EntityNodeDynamicModel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~EntityNodeDynamicModel() {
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

  private la.native.EntityNodeDynamicModel Native => la.native.NativeHandles.Get<la.native.EntityNodeDynamicModel>(swigCPtr);

  public AvdeccFixedString entityName {
    get {
      return new AvdeccFixedString(la.native.NativeHandles.Ref(Native.EntityName), false);
    }
  }

  public AvdeccFixedString firmwareVersion {
    get {
      return new AvdeccFixedString(la.native.NativeHandles.Ref(Native.FirmwareVersion), false);
    }
  }
}

}
