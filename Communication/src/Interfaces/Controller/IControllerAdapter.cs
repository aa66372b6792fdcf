using Communication.Dto.Controller;
using Communication.Interfaces;

namespace Communication.Interfaces.Controller;

/// <summary>
/// Entity discovery events and the commands sent to entities through the controller.
/// </summary>
public interface IControllerAdapter : IBaseAdapter<EntityDiscoveryEventReceivedEventArgs>
{
    /// <summary>Renames the entity.</summary>
    Task SetEntityName(ulong entityId, string newName);

    /// <summary>Connects a listener stream to a talker stream.</summary>
    Task BindStream(ulong listenerEntityId, ushort listenerStreamIndex, ulong talkerEntityId, ushort talkerStreamIndex);

    /// <summary>Connects the talker stream to the first stream the listeners have in common.</summary>
    Task BindFirstCommonStreamOfListeners(List<ulong> listenersEntityId, ulong talkerEntityId, ushort talkerStreamIndex);

    /// <summary>Disconnects a listener stream.</summary>
    Task UnbindStream(ulong listenerEntityId, ushort listenerStreamIndex);

    /// <summary>Makes the entity the media clock reference of its domain.</summary>
    Task SelectClockDomainReference(ulong entityId);

    /// <summary>Selects the clock source of a clock domain.</summary>
    Task SelectClockSource(ulong entityId, ushort clockDomainIndex, ushort sourceClockIndex);

    /// <summary>Locks the entity for this controller.</summary>
    Task RequestExclusiveAccess(ulong entityId);

    /// <summary>Releases the lock on the entity.</summary>
    Task ReleaseExclusiveAccess(ulong entityId);

    /// <summary>Selects the entity's configuration.</summary>
    Task SelectConfiguration(ulong entityId, uint configurationIndex);

    /// <summary>Sets the sampling rate of the listed entities.</summary>
    Task SetSamplingRate(uint samplingRate, IEnumerable<ulong> entityIdList);

    /// <summary>Makes the entity identify itself for the given time.</summary>
    Task Identify(ulong entityId, uint durationMs);

    /// <summary>Loads virtual entities from a network state file's content.</summary>
    Task LoadVirtualEntities(byte[] bytes);

    /// <summary>Removes the listed virtual entities.</summary>
    Task UnloadVirtualEntities(IEnumerable<ulong> entityIdList);

    /// <summary>Returns the current network state as file content.</summary>
    Task<byte[]> ExportNetworkState(bool binary);

    /// <summary>Reads the entities of a saved network state.</summary>
    Task<List<PreloadEntityDto>> PreloadNetworkState(byte[] bytes);

    /// <summary>Applies a saved network state, each online entity taking the saved entity it maps to.</summary>
    Task SubmitLoadNetworkState(byte[] bytes, Dictionary<ulong, ulong> entityIdToConfiguration);

    /// <summary>Uploads a firmware image to the entity and reports its progress.</summary>
    Task FirmwareUpgrade(ulong entityId, byte[] bytes, IProgress<FirmwareUpdateProgressData> progressHandler, CancellationToken cancellationToken = default);
}
