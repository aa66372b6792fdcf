using ControllerService.Datastore.Model;

namespace ControllerServiceModel.Datastore.Model;

/// <summary>
/// Listener part of an entity configuration.
/// </summary>
public class ListenerConfiguration(ICollection<IAvdeccConnection> connections, ICollection<ChannelMapping> channelMappings) : IListenerConfiguration
{
    /// <inheritdoc/>
    public ICollection<IAvdeccConnection> Connections { get; } = connections;
    /// <inheritdoc/>
    public ICollection<ChannelMapping> ChannelMappings { get; } = channelMappings;
    /// <inheritdoc/>
    public Dictionary<ushort, string>? StreamNames { get; set; }

    /// <summary>
    /// Replaces the connection of the listener stream by one without talker and with status
    /// Unknown, so applying the configuration unbinds that stream.
    /// </summary>
    public void MarkToUnbind(ulong entityId, ushort streamIndex)
    {
        foreach (var connection in Connections.Where(c => c.ListenerStreamIndex == streamIndex).ToList())
            Connections.Remove(connection);

        Connections.Add(new AvdeccConnection(entityId, streamIndex, 0, 0)
        {
            Status = IAvdeccConnection.AvdeccConnectionStatus.Unknown
        });
    }
}
