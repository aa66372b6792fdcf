using ControllerServiceModel.Datastore.Model;

namespace ControllerServiceModel.Datastore;

/// <summary>
/// Dynamic channel mappings of the entities.
/// </summary>
public interface IChannelMappingsDataStore
{
    /// <summary>
    /// The mappings of an entity after a change.
    /// </summary>
    public record ChannelMappingsChangedEvent(ulong EntityId, IReadOnlyCollection<ChannelMapping> Mappings);

    /// <summary>Raised when the input mappings of an entity change.</summary>
    event EventHandler<ChannelMappingsChangedEvent>? InputMappingsChanged;

    /// <summary>Raised when the output mappings of an entity change.</summary>
    event EventHandler<ChannelMappingsChangedEvent>? OutputMappingsChanged;

    /// <summary>Input mappings of an entity (empty when unknown).</summary>
    IReadOnlyCollection<ChannelMapping> GetInputMappingsForEntity(ulong entityId);

    /// <summary>Output mappings of an entity (empty when unknown).</summary>
    IReadOnlyCollection<ChannelMapping> GetOutputMappingsForEntity(ulong entityId);

    /// <summary>Input mappings of all entities.</summary>
    IDictionary<ulong, IReadOnlyCollection<ChannelMapping>> GetInputMappings();

    /// <summary>Output mappings of all entities.</summary>
    IDictionary<ulong, IReadOnlyCollection<ChannelMapping>> GetOutputMappings();
}
