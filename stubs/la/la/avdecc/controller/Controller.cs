// Stands in for the native AVDECC controller library: the controller.
using System;
using System.Runtime.InteropServices;

namespace la.avdecc.controller {

/// <summary>
/// A controller online on one network interface.
/// </summary>
public class Controller : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Controller(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Controller obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Controller() {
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
          // Where a SWIG-generated Dispose would call the library's native delete function, this
          // stub calls Destroy on the owned controller and then frees its handle. A controller
          // wrapper built with cMemoryOwn false skips both calls.
          Native.Destroy();
          la.native.NativeHandles.Free(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  private la.native.Controller Native => la.native.NativeHandles.Get<la.native.Controller>(swigCPtr);

  /// <summary>
  /// Goes online on the network interface <paramref name="interfaceID"/> of this machine, running on the
  /// executor registered as <paramref name="executorName"/>. Commands to virtual entities go to
  /// <paramref name="virtualEntityInterface"/>.
  /// </summary>
  public static Controller create(string interfaceID, ushort progID, UniqueIdentifier entityModelID, string preferedLocale, SWIGTYPE_p_void arg4, string executorName, la.avdecc.entity.controller.Interface virtualEntityInterface) {
    // The stub passes neither entityModelID nor arg4 on, so they have no effect here. The
    // library's create uses the entity model ID for the controller's own entity.
    return new Controller(la.native.NativeHandles.Own(la.native.Controller.Create(interfaceID, progID, preferedLocale, executorName, virtualEntityInterface)), true);
  }

  public UniqueIdentifier getControllerEID() {
    return new UniqueIdentifier(Native.ControllerEID.Value);
  }

  public void registerObserver(Observer observer) {
    Native.RegisterObserver(observer);
  }

  public void unregisterObserver(Observer observer) {
    Native.UnregisterObserver(observer);
  }

  public bool isObserverRegistered(Observer observer) {
    return Native.IsObserverRegistered(observer);
  }

  /// <summary>
  /// A guard on the entity; invalid when the controller does not know it.
  /// </summary>
  public ControlledEntityGuard getControlledEntityGuard(UniqueIdentifier entityID) {
    return new ControlledEntityGuard(la.native.NativeHandles.Own(new la.native.ControlledEntityGuard(Native.GetEntity(la.native.NativeHandles.Get<la.native.UniqueIdentifier>(la.avdecc.UniqueIdentifier.getCPtr(entityID)).Value))), true);
  }

  public (SerializationError, string) serializeAllControlledEntitiesAsJson(string filePath, la.avdecc.entity.model.jsonSerializer.Flags flags, string dumpSource, bool continueOnError) {
    return Native.SerializeAllControlledEntitiesAsJson(filePath, la.native.NativeHandles.Get<la.native.Bitfield>(SwigObject.getCPtr(flags)).Value, dumpSource, continueOnError);
  }

  public (DeserializationError, string) loadVirtualEntitiesFromJsonNetworkState(string filePath, la.avdecc.entity.model.jsonSerializer.Flags flags, bool continueOnError) {
    return Native.LoadVirtualEntitiesFromJsonNetworkState(filePath, la.native.NativeHandles.Get<la.native.Bitfield>(SwigObject.getCPtr(flags)).Value, continueOnError);
  }

  public (DeserializationError, string) loadVirtualEntityFromJson(string filePath, la.avdecc.entity.model.jsonSerializer.Flags flags) {
    return Native.LoadVirtualEntityFromJson(filePath, la.native.NativeHandles.Get<la.native.Bitfield>(SwigObject.getCPtr(flags)).Value);
  }

  public void unloadVirtualEntity(UniqueIdentifier entityID) {
    Native.UnloadVirtualEntity(la.native.NativeHandles.Get<la.native.UniqueIdentifier>(la.avdecc.UniqueIdentifier.getCPtr(entityID)).Value);
  }

  public void disconnectStream(la.avdecc.entity.model.StreamIdentification talkerStream, la.avdecc.entity.model.StreamIdentification listenerStream, System.Action<ControlledEntity, ushort, la.avdecc.entity.LocalEntity.ControlStatus> handler) {
    Native.DisconnectStream(la.native.NativeHandles.Get<la.native.StreamIdentification>(la.avdecc.entity.model.StreamIdentification.getCPtr(talkerStream)), la.native.NativeHandles.Get<la.native.StreamIdentification>(la.avdecc.entity.model.StreamIdentification.getCPtr(listenerStream)), handler);
  }

  public void identifyEntity(la.avdecc.UniqueIdentifier targetEntityID, std.chrono.milliseconds duration, System.Action<ControlledEntity, la.avdecc.entity.LocalEntity.AemCommandStatus> handler) {
    Native.IdentifyEntity(la.native.NativeHandles.Get<la.native.UniqueIdentifier>(la.avdecc.UniqueIdentifier.getCPtr(targetEntityID)).Value, la.native.NativeHandles.Get<la.native.Duration>(std.chrono.milliseconds.getCPtr(duration)).Count, handler);
  }

  public void lockEntity(la.avdecc.UniqueIdentifier targetEntityID, System.Action<ControlledEntity, la.avdecc.entity.LocalEntity.AemCommandStatus, la.avdecc.UniqueIdentifier> handler) {
    Native.LockEntity(la.native.NativeHandles.Get<la.native.UniqueIdentifier>(la.avdecc.UniqueIdentifier.getCPtr(targetEntityID)).Value, handler);
  }

  public void unlockEntity(la.avdecc.UniqueIdentifier targetEntityID, System.Action<ControlledEntity, la.avdecc.entity.LocalEntity.AemCommandStatus, la.avdecc.UniqueIdentifier> handler) {
    Native.UnlockEntity(la.native.NativeHandles.Get<la.native.UniqueIdentifier>(la.avdecc.UniqueIdentifier.getCPtr(targetEntityID)).Value, handler);
  }

  public void reboot(la.avdecc.UniqueIdentifier targetEntityID, System.Action<ControlledEntity, la.avdecc.entity.LocalEntity.AemCommandStatus> handler) {
    Native.Reboot(la.native.NativeHandles.Get<la.native.UniqueIdentifier>(la.avdecc.UniqueIdentifier.getCPtr(targetEntityID)).Value, handler);
  }

  public void setEntityName(la.avdecc.UniqueIdentifier targetEntityID, la.avdecc.entity.model.AvdeccFixedString name, System.Action<ControlledEntity, la.avdecc.entity.LocalEntity.AemCommandStatus> handler) {
    Native.SetEntityName(la.native.NativeHandles.Get<la.native.UniqueIdentifier>(la.avdecc.UniqueIdentifier.getCPtr(targetEntityID)).Value, la.native.NativeHandles.Get<la.native.AvdeccFixedString>(la.avdecc.entity.model.AvdeccFixedString.getCPtr(name)).Value, handler);
  }

  public void setAudioClusterName(la.avdecc.UniqueIdentifier targetEntityID, ushort configurationIndex, ushort audioClusterIndex, la.avdecc.entity.model.AvdeccFixedString name, System.Action<ControlledEntity, la.avdecc.entity.LocalEntity.AemCommandStatus> handler) {
    Native.SetAudioClusterName(la.native.NativeHandles.Get<la.native.UniqueIdentifier>(la.avdecc.UniqueIdentifier.getCPtr(targetEntityID)).Value, configurationIndex, audioClusterIndex, la.native.NativeHandles.Get<la.native.AvdeccFixedString>(la.avdecc.entity.model.AvdeccFixedString.getCPtr(name)).Value, handler);
  }

  public void setStreamInputName(la.avdecc.UniqueIdentifier targetEntityID, ushort configurationIndex, ushort streamIndex, la.avdecc.entity.model.AvdeccFixedString name, System.Action<ControlledEntity, la.avdecc.entity.LocalEntity.AemCommandStatus> handler) {
    Native.SetStreamInputName(la.native.NativeHandles.Get<la.native.UniqueIdentifier>(la.avdecc.UniqueIdentifier.getCPtr(targetEntityID)).Value, configurationIndex, streamIndex, la.native.NativeHandles.Get<la.native.AvdeccFixedString>(la.avdecc.entity.model.AvdeccFixedString.getCPtr(name)).Value, handler);
  }

  public void setStreamOutputName(la.avdecc.UniqueIdentifier targetEntityID, ushort configurationIndex, ushort streamIndex, la.avdecc.entity.model.AvdeccFixedString name, System.Action<ControlledEntity, la.avdecc.entity.LocalEntity.AemCommandStatus> handler) {
    Native.SetStreamOutputName(la.native.NativeHandles.Get<la.native.UniqueIdentifier>(la.avdecc.UniqueIdentifier.getCPtr(targetEntityID)).Value, configurationIndex, streamIndex, la.native.NativeHandles.Get<la.native.AvdeccFixedString>(la.avdecc.entity.model.AvdeccFixedString.getCPtr(name)).Value, handler);
  }

  public void setAudioUnitSamplingRate(la.avdecc.UniqueIdentifier targetEntityID, ushort audioUnitIndex, la.avdecc.entity.model.SamplingRate samplingRate, System.Action<ControlledEntity, la.avdecc.entity.LocalEntity.AemCommandStatus> handler) {
    Native.SetAudioUnitSamplingRate(la.native.NativeHandles.Get<la.native.UniqueIdentifier>(la.avdecc.UniqueIdentifier.getCPtr(targetEntityID)).Value, audioUnitIndex, samplingRate.getValue(), handler);
  }

  public void setClockSource(la.avdecc.UniqueIdentifier targetEntityID, ushort clockDomainIndex, ushort clockSourceIndex, System.Action<ControlledEntity, la.avdecc.entity.LocalEntity.AemCommandStatus> handler) {
    Native.SetClockSource(la.native.NativeHandles.Get<la.native.UniqueIdentifier>(la.avdecc.UniqueIdentifier.getCPtr(targetEntityID)).Value, clockDomainIndex, clockSourceIndex, handler);
  }

  public void setConfiguration(la.avdecc.UniqueIdentifier targetEntityID, ushort configurationIndex, System.Action<ControlledEntity, la.avdecc.entity.LocalEntity.AemCommandStatus> handler) {
    Native.SetConfiguration(la.native.NativeHandles.Get<la.native.UniqueIdentifier>(la.avdecc.UniqueIdentifier.getCPtr(targetEntityID)).Value, configurationIndex, handler);
  }

  public void setStreamOutputFormat(la.avdecc.UniqueIdentifier targetEntityID, ushort streamIndex, la.avdecc.entity.model.StreamFormat streamFormat, System.Action<ControlledEntity, la.avdecc.entity.LocalEntity.AemCommandStatus> handler) {
    Native.SetStreamOutputFormat(la.native.NativeHandles.Get<la.native.UniqueIdentifier>(la.avdecc.UniqueIdentifier.getCPtr(targetEntityID)).Value, streamIndex, streamFormat.getValue(), handler);
  }

  public void startStoreAndRebootMemoryObjectOperation(la.avdecc.UniqueIdentifier targetEntityID, ushort descriptorIndex, System.Action<ControlledEntity, la.avdecc.entity.LocalEntity.AemCommandStatus, ushort> handler) {
    Native.StartStoreAndRebootMemoryObjectOperation(la.native.NativeHandles.Get<la.native.UniqueIdentifier>(la.avdecc.UniqueIdentifier.getCPtr(targetEntityID)).Value, descriptorIndex, handler);
  }

  public void startUploadMemoryObjectOperation(la.avdecc.UniqueIdentifier targetEntityID, ushort descriptorIndex, ulong dataLength, System.Action<ControlledEntity, la.avdecc.entity.LocalEntity.AemCommandStatus, ushort> handler) {
    Native.StartUploadMemoryObjectOperation(la.native.NativeHandles.Get<la.native.UniqueIdentifier>(la.avdecc.UniqueIdentifier.getCPtr(targetEntityID)).Value, descriptorIndex, dataLength, handler);
  }

  public void writeDeviceMemory(la.avdecc.UniqueIdentifier targetEntityID, ulong address, MemoryBuffer memoryBuffer, System.Func<ControlledEntity, float, bool> progressHandler, System.Action<ControlledEntity, la.avdecc.entity.LocalEntity.AaCommandStatus> completionHandler) {
    Native.WriteDeviceMemory(la.native.NativeHandles.Get<la.native.UniqueIdentifier>(la.avdecc.UniqueIdentifier.getCPtr(targetEntityID)).Value, address, la.native.NativeHandles.Get<byte[]>(MemoryBuffer.getCPtr(memoryBuffer)), progressHandler, completionHandler);
  }

  /// <summary>
  /// Told what happens to the entities a controller knows. Every callback does nothing unless overridden.
  /// </summary>
  public class Observer : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Observer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Observer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Observer() {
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
    /// No native observer is built here and no callbacks are connected. The wrapper registers
    /// itself through la.native.NativeHandles.Ref and does not own the handle, so Dispose frees
    /// nothing. A SWIG director constructor would create and own a native observer and route its
    /// callbacks to these virtual methods.
    /// </summary>
    public Observer() : this(IntPtr.Zero, false) {
      swigCPtr = new HandleRef(this, la.native.NativeHandles.Ref(this));
    }

    public virtual void onEntityOnline(Controller controller, ControlledEntity entity) {
    }

    public virtual void onEntityOffline(Controller controller, ControlledEntity entity) {
    }

    public virtual void onEntityNameChanged(Controller controller, ControlledEntity entity, la.avdecc.entity.model.AvdeccFixedString entityName) {
    }

    public virtual void onIdentificationStarted(Controller controller, ControlledEntity entity) {
    }

    public virtual void onIdentificationStopped(Controller controller, ControlledEntity entity) {
    }

    public virtual void onLockStateChanged(Controller controller, ControlledEntity entity, la.avdecc.controller.model.LockState lockState, la.avdecc.UniqueIdentifier lockingEntity) {
    }

    public virtual void onClockSourceChanged(Controller controller, ControlledEntity entity, ushort clockDomainIndex, ushort clockSourceIndex) {
    }

    public virtual void onClockSourceNameChanged(Controller controller, ControlledEntity entity, ushort configurationIndex, ushort clockSourceIndex, la.avdecc.entity.model.AvdeccFixedString clockSourceName) {
    }

    public virtual void onMediaClockChainChanged(Controller controller, ControlledEntity entity, ushort clockDomainIndex, MediaClockChainDeque mcChain) {
    }

    public virtual void onAudioUnitSamplingRateChanged(Controller controller, ControlledEntity entity, ushort audioUnitIndex, la.avdecc.entity.model.SamplingRate samplingRate) {
    }

    public virtual void onDiagnosticsChanged(Controller controller, ControlledEntity entity, ControlledEntity.Diagnostics diags) {
    }

    public virtual void onAvbInterfaceInfoChanged(Controller controller, ControlledEntity entity, ushort avbInterfaceIndex, la.avdecc.entity.model.AvbInterfaceInfo info) {
    }

    public virtual void onAsPathChanged(Controller controller, ControlledEntity entity, ushort avbInterfaceIndex, la.avdecc.entity.model.AsPath asPath) {
    }

    public virtual void onGptpChanged(Controller controller, ControlledEntity entity, ushort avbInterfaceIndex, la.avdecc.UniqueIdentifier grandMasterID, byte grandMasterDomain) {
    }

    public virtual void onAvbInterfaceCountersChanged(Controller controller, ControlledEntity entity, ushort avbInterfaceIndex, AvbInterfaceCounters counters) {
    }

    public virtual void onAecpRetryCounterChanged(Controller controller, ControlledEntity entity, ulong value) {
    }

    public virtual void onAecpTimeoutCounterChanged(Controller controller, ControlledEntity entity, ulong value) {
    }

    public virtual void onStreamInputCountersChanged(Controller controller, ControlledEntity entity, ushort streamIndex, StreamInputCounters counters) {
    }

    public virtual void onStreamInputConnectionChanged(Controller controller, ControlledEntity entity, ushort streamIndex, la.avdecc.entity.model.StreamInputConnectionInfo info, bool changedByOther) {
    }

    public virtual void onStreamOutputConnectionsChanged(Controller controller, ControlledEntity entity, ushort streamIndex, StreamIdentificationSet connections) {
    }

    public virtual void onStreamInputNameChanged(Controller controller, ControlledEntity entity, ushort configurationIndex, ushort streamIndex, la.avdecc.entity.model.AvdeccFixedString streamName) {
    }

    public virtual void onStreamOutputNameChanged(Controller controller, ControlledEntity entity, ushort configurationIndex, ushort streamIndex, la.avdecc.entity.model.AvdeccFixedString streamName) {
    }

    public virtual void onStreamInputFormatChanged(Controller controller, ControlledEntity entity, ushort streamIndex, la.avdecc.entity.model.StreamFormat streamFormat) {
    }

    public virtual void onStreamOutputFormatChanged(Controller controller, ControlledEntity entity, ushort streamIndex, la.avdecc.entity.model.StreamFormat streamFormat) {
    }

    public virtual void onStreamInputDynamicInfoChanged(Controller controller, ControlledEntity entity, ushort streamIndex, la.avdecc.entity.model.StreamDynamicInfo info) {
    }

    public virtual void onStreamOutputDynamicInfoChanged(Controller controller, ControlledEntity entity, ushort streamIndex, la.avdecc.entity.model.StreamDynamicInfo info) {
    }

    public virtual void onStreamPortInputAudioMappingsChanged(Controller controller, ControlledEntity entity, ushort streamPortIndex) {
    }

    public virtual void onStreamPortOutputAudioMappingsChanged(Controller controller, ControlledEntity entity, ushort streamPortIndex) {
    }

    public virtual void onAudioClusterNameChanged(Controller controller, ControlledEntity entity, ushort configurationIndex, ushort audioClusterIndex, la.avdecc.entity.model.AvdeccFixedString audioClusterName) {
    }

    /// <summary>
    /// Progress of an operation on a descriptor (such as storing a memory object), in percent.
    /// </summary>
    public virtual void onOperationProgress(Controller controller, ControlledEntity entity, la.avdecc.entity.model.DescriptorType descriptorType, ushort descriptorIndex, ushort operationID, float percentComplete) {
    }

    /// <summary>
    /// End of an operation on a descriptor; <paramref name="failed"/> when it did not complete.
    /// </summary>
    public virtual void onOperationCompleted(Controller controller, ControlledEntity entity, la.avdecc.entity.model.DescriptorType descriptorType, ushort descriptorIndex, ushort operationID, bool failed) {
    }
  }
}

}
