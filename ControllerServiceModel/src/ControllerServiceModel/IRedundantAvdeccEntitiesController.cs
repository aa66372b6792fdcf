using ControllerService;
using ControllerService.Datastore.Model;
using ControllerServiceModel.Datastore;
using ControllerServiceModel.Datastore.Model;

namespace ControllerServiceModel;

/// <summary>
/// The primary and secondary controllers seen as one.
/// </summary>
public interface IRedundantAvdeccEntitiesController : IRedundantControllerOnlineStateManager, IAvdeccEntitiesDataStore
{
    /// <summary>Raised when the entities with pending configuration loads change.</summary>
    event EventHandler<PendingOperationStateChangeEvent>? PendingOperationStateChanged;

    /// <summary>Renames an entity.</summary>
    void SetName(ulong entityId, string name);
    /// <summary>Selects a clock source.</summary>
    void SetClockSource(ulong entityId, ushort clockDomainIndex, ushort clockSourceIndex);
    /// <summary>Selects a configuration.</summary>
    void SetConfiguration(ulong entityId, ushort configurationIndex);
    /// <summary>Makes entities identify themselves.</summary>
    void Identify(List<ulong> entityIdList, long durationMS);
    /// <summary>Renames an input cluster of several entities.</summary>
    void SetInputAudioClusterName(List<ulong> entityIdList, ushort clusterIndex, string newName);
    /// <summary>Renames an output cluster of several entities.</summary>
    void SetOutputAudioClusterName(List<ulong> entityIdList, ushort clusterIndex, string newName);
    /// <summary>ProgID of the controller on an interface.</summary>
    uint GetProgId(uint interfaceIndex);
    /// <summary>Replaces the controller at an index.</summary>
    void SetController(int index, IAvdeccEntitiesController controller);
    /// <summary>Binds a listener stream (and its redundant partner) to a talker stream.</summary>
    void Bind(IAvdeccConnection avdeccConnection);
    /// <summary>Binds the first stream free on all listeners to a talker stream.</summary>
    void BindFirstCommonStreamOfListeners(List<ulong> listenerEntitiesId, ulong talkerEntityId, ushort talkerStreamIndex);
    /// <summary>Unbinds a listener stream and its redundant partners.</summary>
    void UnbindListener(ulong entityId, ushort streamIndex);
    /// <summary>Sets the presentation time of an output stream.</summary>
    void SetOutputStreamPresentationTime(ulong entityId, ushort streamIndex, uint presentationTime);
    /// <summary>Renames an input stream, and its redundant partners when asked.</summary>
    void SetInputStreamName(ulong entityId, ushort streamIndex, string name, bool updateRedundant);
    /// <summary>Renames an output stream, and its redundant partners when asked.</summary>
    void SetOutputStreamName(ulong entityId, ushort streamIndex, string name, bool updateRedundant);
    /// <summary>Makes an entity the media clock reference of a domain.</summary>
    void SelectClockDomainReference(ulong referenceEntityId, ushort domainIndex);
    /// <summary>Loads virtual entities on an interface.</summary>
    bool LoadVirtualEntities(ushort interfaceIndex, string path, bool binary);
    /// <summary>Loads one virtual entity on an interface.</summary>
    bool LoadVirtualEntity(ushort index, string path, bool binary);
    /// <summary>Removes virtual entities from an interface.</summary>
    void UnloadVirtualEntities(ushort index, List<ulong> entityIdList);
    /// <summary>Writes the network state seen on an interface to a file.</summary>
    bool ExportFullNetworkState(ushort index, string path, bool binary);
    /// <summary>Summaries of the entities of a saved network state.</summary>
    List<PreloadEntityPreview> PreloadNetworkState(ushort interfaceIndex, string tempPath);
    /// <summary>Applies saved configurations to entities (entity id to saved entity id).</summary>
    void SubmitLoadNetworkState(int interfaceIndex, string tempPath, Dictionary<ulong, ulong> entityIdToConfigurationEntityId);
    /// <summary>Upgrades the firmware of an entity.</summary>
    Task PerformFirmwareUpgrade(ulong entityId, byte[] bytes, IProgress<FirmwareUpgradeProgressData> progressHandle,
        CancellationToken cancellationToken = default);
    /// <summary>Applies a configuration to an entity.</summary>
    void SetEntityConfiguration(ulong entityId, IEntityConfiguration configuration);
    /// <summary>Forgets the configuration applied to an entity.</summary>
    void ResetEntityConfiguration(ulong entityId);
    /// <summary>Removes the input mapping of a cluster from entities.</summary>
    void RemoveStreamPortInputAudioMappings(List<ulong> entityIdList, RelativeChannelMapping mapping);
    /// <summary>Adds (or replaces) the input mapping of a cluster on entities.</summary>
    void AddStreamPortInputAudioMappings(List<ulong> entityIdList, RelativeChannelMapping mapping);
    /// <summary>Replaces the output mappings of an entity.</summary>
    void SetStreamPortOutputAudioMappings(ulong entityId, IEnumerable<RelativeChannelMapping> mappings);
    /// <summary>Sets sampling rates per entity.</summary>
    void SetSampligRates(Dictionary<ulong, uint> samplingRates, bool restoreConnections = true);
    /// <summary>Sets one sampling rate on entities.</summary>
    void SetSamplingRate(uint samplingRate, IEnumerable<ulong> entityIdList);
    /// <summary>Locks an entity for this service.</summary>
    void RequestExclusiveAccess(ulong entityId);
    /// <summary>Releases a lock taken by this service.</summary>
    void ReleaseExclusiveAccess(ulong entityId);
    /// <summary>Reboots an entity.</summary>
    void Reboot(ulong entityId);
    /// <summary>Takes both controllers offline.</summary>
    void Stop();
    /// <summary>Sets the receiver of debug log lines.</summary>
    void SetDebugLogger(IMessageCenterDebugLogger debugLogger);
    /// <summary>Entities with a pending configuration load.</summary>
    Dictionary<ulong, PendingOperationState> GetPendingOperationStates();
    /// <summary>State of the configuration load of an entity.</summary>
    PendingOperationState GetPendingOperationState(ulong id);
}
