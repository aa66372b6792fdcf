namespace ControllerServiceModel.Datastore.Model;

/// <summary>
/// Settings to apply to an entity; null parts are left as they are.
/// </summary>
public class EntityConfiguration(IListenerConfiguration? listenerConfiguration, ITalkerConfiguration? talkerConfiguration) : IEntityConfiguration
{
    /// <inheritdoc/>
    public string? EntityName { get; set; }
    /// <inheritdoc/>
    public IClockSource? ClockSource { get; set; }
    /// <inheritdoc/>
    public Dictionary<ushort, string>? ClusterNames { get; set; }
    /// <inheritdoc/>
    public IListenerConfiguration? ListenerConfiguration { get; set; } = listenerConfiguration;
    /// <inheritdoc/>
    public ITalkerConfiguration? TalkerConfiguration { get; set; } = talkerConfiguration;
}
