// Stands in for the native AVDECC controller library: entity descriptor fields.
using System;
using System.Runtime.InteropServices;

namespace la.avdecc.entity.model {

/// <summary>
/// Read-only fields of the entity descriptor.
/// </summary>
public class EntityNodeStaticModel : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EntityNodeStaticModel(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EntityNodeStaticModel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~EntityNodeStaticModel() {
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

  private la.native.EntityNodeStaticModel Native => la.native.NativeHandles.Get<la.native.EntityNodeStaticModel>(swigCPtr);

  public LocalizedStringReference vendorNameString {
    get {
      return new LocalizedStringReference(la.native.NativeHandles.Ref(Native.VendorNameString), false);
    }
  }

  public LocalizedStringReference modelNameString {
    get {
      return new LocalizedStringReference(la.native.NativeHandles.Ref(Native.ModelNameString), false);
    }
  }
}

}
