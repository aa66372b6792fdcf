using ControllerService.Datastore;
using ControllerServiceModel.Datastore;

namespace ControllerServiceModel;

/// <summary>
/// The controller service: both controllers and the stores they feed.
/// </summary>
public interface IControllerManager
{
    /// <summary>Name of the entity discovery feed.</summary>
    const string EntityDiscover = nameof(EntityDiscover);

    /// <summary>Name of the pending operations feed.</summary>
    const string PendingOperations = nameof(PendingOperations);

    /// <summary>Network interfaces of this machine.</summary>
    INetworkInterfacesDataStore NetworkInterfacesDataStore { get; }
    /// <summary>Both controllers seen as one.</summary>
    IRedundantAvdeccEntitiesController RedundantAvdeccEntitiesController { get; }
    /// <summary>Stream connections.</summary>
    IAvdeccConnectionsDataStore AvdeccConnectionsDataStore { get; }
    /// <summary>Dynamic channel mappings.</summary>
    IChannelMappingsDataStore ChannelMappingsDataStore { get; }
    /// <summary>Message center feed.</summary>
    IMessageCenter MessageCenter { get; }
    /// <summary>Audio cluster names.</summary>
    IAudioClusterDataStore AudioClusterDataStore { get; }
    /// <summary>Stream names, formats and dynamic information.</summary>
    IAvdeccStreamInfoDataStore StreamInfoDataStore { get; }
    /// <summary>Error counters.</summary>
    IAvdeccCountersDataStore CountersDataStore { get; }
    /// <summary>Entities with pending operations.</summary>
    IPendingOperationDataStore PendingOperationsDataStore { get; }

    /// <summary>Clears the saved settings.</summary>
    void ClearSettings();
    /// <summary>Replaces the controller at an index with one using another ProgID and saves it.</summary>
    void SetProgId(uint index, uint progId);
    /// <summary>ProgID of the controller at an index.</summary>
    uint GetProgId(uint index);
    /// <summary>Takes the controllers offline.</summary>
    void Stop();
}
