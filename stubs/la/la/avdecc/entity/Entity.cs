// Stands in for the native AVDECC controller library: ADP entity information.
using System;
using System.Runtime.InteropServices;

namespace la.avdecc.entity {

/// <summary>
/// What an entity advertises.
/// </summary>
public class Entity : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Entity(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Entity obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Entity() {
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
          // Releases the handle through the stub's NativeHandles table, where the library's
          // wrapper calls its native delete function instead.
          la.native.NativeHandles.Free(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  private la.native.Entity Native => la.native.NativeHandles.Get<la.native.Entity>(swigCPtr);

  public la.avdecc.UniqueIdentifier getEntityID() {
    return new la.avdecc.UniqueIdentifier(Native.EntityID.Value);
  }

  public la.avdecc.UniqueIdentifier getEntityModelID() {
    return new la.avdecc.UniqueIdentifier(Native.EntityModelID.Value);
  }

  public ushort getTalkerStreamSources() {
    return Native.TalkerStreamSources;
  }

  public TalkerCapabilities getTalkerCapabilities() {
    return new TalkerCapabilities(la.native.NativeHandles.Ref(Native.TalkerCapabilities), false);
  }

  public ushort getListenerStreamSinks() {
    return Native.ListenerStreamSinks;
  }

  public ListenerCapabilities getListenerCapabilities() {
    return new ListenerCapabilities(la.native.NativeHandles.Ref(Native.ListenerCapabilities), false);
  }

  public InterfacesInformation getInterfacesInformation() {
    return new InterfacesInformation(la.native.NativeHandles.Ref(Native.InterfacesInformation), false);
  }
}

}
