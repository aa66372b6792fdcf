using ControllerServiceModel.Datastore.Model;

namespace ControllerServiceModel.Datastore;

/// <summary>
/// Audio cluster names of the entities.
/// </summary>
public interface IAudioClusterDataStore
{
    /// <summary>Raised when an input cluster name changes.</summary>
    event EventHandler<AudioChannelNameChangedEvent>? InputAudioChannelNameChanged;

    /// <summary>Raised when an output cluster name changes.</summary>
    event EventHandler<AudioChannelNameChangedEvent>? OutputAudioChannelNameChanged;

    /// <summary>Input clusters of an entity (empty when unknown).</summary>
    List<AudioCluster> GetInputAudioClusterNames(ulong entityId);

    /// <summary>Output clusters of an entity (empty when unknown).</summary>
    List<AudioCluster> GetOutputAudioClusterNames(ulong entityId);

    /// <summary>Input cluster with the given global index, or null.</summary>
    AudioCluster? GetInputAudioClusterByGlobalIndex(ulong entityId, uint globalIndex);

    /// <summary>Output cluster with the given global index, or null.</summary>
    AudioCluster? GetOutputAudioClusterByGlobalIndex(ulong entityId, uint globalIndex);

    /// <summary>Ids of the entities with clusters.</summary>
    IEnumerable<ulong> GetEntityIds();
}
