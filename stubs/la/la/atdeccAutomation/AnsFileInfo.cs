// Stands in for the native AVDECC controller library: network state file summaries.
using System;
using System.Runtime.InteropServices;

namespace la.atdeccAutomation {

/// <summary>
/// Summary of one entity found in a saved network state.
/// </summary>
public class AnsFileInfo : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal AnsFileInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AnsFileInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AnsFileInfo() {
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

  private la.native.AnsFileInfo Native => la.native.NativeHandles.Get<la.native.AnsFileInfo>(swigCPtr);

  public la.avdecc.UniqueIdentifier entityModelID {
    get {
      return new la.avdecc.UniqueIdentifier(la.native.NativeHandles.Ref(Native.EntityModelID), false);
    }
  }

  public string entityName {
    get {
      return Native.EntityName;
    }
  }

  public string vendorName {
    get {
      return Native.VendorName;
    }
  }

  public string modelName {
    get {
      return Native.ModelName;
    }
  }

  public MacAddress macAddress {
    get {
      return new MacAddress(la.native.NativeHandles.Ref(Native.MacAddress), false);
    }
  }

  public bool isMilanCompliant {
    get {
      return Native.IsMilanCompliant;
    }
  }

  public bool isMilanRedundant {
    get {
      return Native.IsMilanRedundant;
    }
  }

  public ushort currentConfigurationIndex {
    get {
      return Native.CurrentConfigurationIndex;
    }
  }

  public la.avdecc.entity.model.SamplingRate currentSamplingRate {
    get {
      return new la.avdecc.entity.model.SamplingRate(la.native.NativeHandles.Ref(Native.CurrentSamplingRate), false);
    }
  }

  public EntityConfiguration entityConfiguration {
    get {
      return new EntityConfiguration(la.native.NativeHandles.Ref(Native.EntityConfiguration), false);
    }
  }
}

}
