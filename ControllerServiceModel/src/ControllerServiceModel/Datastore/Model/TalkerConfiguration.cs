namespace ControllerServiceModel.Datastore.Model;

/// <summary>
/// Talker part of an entity configuration; null parts are left as they are.
/// </summary>
public class TalkerConfiguration : ITalkerConfiguration
{
    /// <inheritdoc/>
    public ICollection<ChannelMapping>? ChannelMappings { get; set; }
    /// <inheritdoc/>
    public Dictionary<ushort, uint>? PresentationTimes { get; set; }
    /// <inheritdoc/>
    public Dictionary<ushort, string>? StreamNames { get; set; }
    /// <inheritdoc/>
    public Dictionary<ushort, ulong>? StreamFormats { get; set; }
}
