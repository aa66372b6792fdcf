using ControllerService;
using ControllerService.Datastore.Model;
using ControllerServiceModel.Datastore;
using ControllerServiceModel.Datastore.Model;

namespace ControllerServiceModel;

/// <summary>
/// One AVDECC controller on one network interface, with the stores it fills.
/// </summary>
public interface IAvdeccEntitiesController : IOnlineStatus, IAvdeccEntitiesDataStore
{
    /// <summary>ProgID of the controller.</summary>
    ushort ProgId { get; }
    /// <summary>Entity id of the controller, 0 while offline.</summary>
    ulong ControllerEntityId { get; }
    /// <summary>The discovered entities.</summary>
    IAvdeccEntitiesDataStore AvdeccEntitiesDataStore { get; }
    /// <summary>Connect and disconnect notifications.</summary>
    IAvdeccConnectionsProvider ConnectionProvider { get; }
    /// <summary>Dynamic channel mappings.</summary>
    IChannelMappingsDataStore ChannelMappingsDataStore { get; }
    /// <summary>Stream names, formats and dynamic information.</summary>
    IAvdeccStreamInfoProvider StreamInfoProvider { get; }
    /// <summary>Audio cluster names.</summary>
    IAudioClusterDataStore AudioClusterDataStore { get; }
    /// <summary>Error counters.</summary>
    IAvdeccCountersDataStore CountersDataStore { get; }
    /// <summary>Operations on entities as they start and finish.</summary>
    IPendingOperationProvider PendingOperationProvider { get; }

    /// <summary>Renames an entity.</summary>
    void SetName(ulong entityId, string name);
    /// <summary>Makes an entity identify itself.</summary>
    void Identify(ulong entityId, long durationMS);
    /// <summary>Selects a clock source.</summary>
    void SetClockSource(ulong entityId, ushort clockDomainIndex, ushort clockSourceIndex);
    /// <summary>Selects a configuration.</summary>
    void SetConfiguration(ulong entityId, ushort configurationIndex);
    /// <summary>Locks an entity; false when it failed.</summary>
    bool Lock(ulong entityId);
    /// <summary>Unlocks an entity; false when it failed.</summary>
    bool Unlock(ulong entityId);
    /// <summary>Applies a configuration to an entity.</summary>
    void SetEntityConfiguration(ulong entityId, IEntityConfiguration configuration);
    /// <summary>Forgets the configuration applied to an entity.</summary>
    void ResetEntityConfiguration(ulong entityId);
    /// <summary>Renames an input stream.</summary>
    void SetInputStreamName(ulong entityId, ushort streamIndex, string name);
    /// <summary>Renames an output stream.</summary>
    void SetOutputStreamName(ulong entityId, ushort streamIndex, string name);
    /// <summary>Renames an input cluster given by its global index.</summary>
    void SetInputAudioClusterName(ulong entityId, ushort clusterIndex, string newName);
    /// <summary>Renames an output cluster given by its global index.</summary>
    void SetOutputAudioClusterName(ulong entityId, ushort clusterIndex, string newName);
    /// <summary>Replaces the output mappings of an entity.</summary>
    void SetStreamPortOutputAudioMappings(ulong entityId, IEnumerable<ChannelMapping> mappings);
    /// <summary>Loads virtual entities from a network state file.</summary>
    bool LoadVirtualEntities(string path, bool binary);
    /// <summary>Loads one virtual entity from a file.</summary>
    bool LoadVirtualEntity(string path, bool binary);
    /// <summary>Removes a virtual entity.</summary>
    void UnloadVirtualEntity(ulong entityId);
    /// <summary>Writes the network state to a file.</summary>
    bool ExportFullNetworkState(string path, bool binary);
    /// <summary>Unbinds every stream of an entity and returns the connections it had.</summary>
    IEnumerable<IAvdeccConnection> UnbindAllStreams(ulong entityId);
    /// <summary>Sets the sampling rate of an audio unit.</summary>
    void SetAudioUnitSamplingRate(ulong entityId, ushort audioUnitIndex, uint samplingRate);
    /// <summary>Sets the format of an output stream.</summary>
    void SetOutputStreamFormat(ulong entityId, ushort index, ulong streamFormat);
    /// <summary>Uploads a firmware image and stores it.</summary>
    Task PerformFirmwareUpgrade(ulong entityId, FirmwareUpgradeMemoryObject descriptor, byte[] bytes,
        IProgress<FirmwareUpgradeProgressData> progressHandle, CancellationToken cancellationToken = default);
    /// <summary>Reboots an entity.</summary>
    void Reboot(ulong entityId);
    /// <summary>Sets the receiver of debug log lines.</summary>
    void SetDebugLogger(IMessageCenterDebugLogger? logger);
    /// <summary>Reads the entities of a saved network state by entity id.</summary>
    Dictionary<ulong, PreloadedEntityData> PreloadEntities(string tempPath);
}
