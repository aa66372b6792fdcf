namespace ControllerServiceModel.Datastore.Model;

/// <summary>
/// Settings to apply to an entity; null parts are left as they are.
/// </summary>
public interface IEntityConfiguration
{
    /// <summary>Entity name.</summary>
    string? EntityName { get; }
    /// <summary>Clock source to select.</summary>
    IClockSource? ClockSource { get; }
    /// <summary>Cluster names by cluster index.</summary>
    Dictionary<ushort, string>? ClusterNames { get; }
    /// <summary>Listener part: connections, input mappings, input stream names.</summary>
    IListenerConfiguration? ListenerConfiguration { get; }
    /// <summary>Talker part: output mappings, presentation times, output stream names and formats.</summary>
    ITalkerConfiguration? TalkerConfiguration { get; }
}
