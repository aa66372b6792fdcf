using ControllerService.Datastore.Model;

namespace ControllerServiceModel.Datastore.Model;

/// <summary>
/// Listener part of an entity configuration.
/// </summary>
public interface IListenerConfiguration
{
    /// <summary>Connections of the listener streams; a connection with status Unknown unbinds its stream.</summary>
    ICollection<IAvdeccConnection> Connections { get; }
    /// <summary>Input channel mappings.</summary>
    ICollection<ChannelMapping> ChannelMappings { get; }
    /// <summary>Input stream names by stream index.</summary>
    Dictionary<ushort, string>? StreamNames { get; }
}
