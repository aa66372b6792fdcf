namespace ControllerServiceModel.Datastore.Model;

/// <summary>
/// Talker part of an entity configuration; null parts are left as they are.
/// </summary>
public interface ITalkerConfiguration
{
    /// <summary>Output channel mappings.</summary>
    ICollection<ChannelMapping>? ChannelMappings { get; }
    /// <summary>Presentation times (ns) by output stream index.</summary>
    Dictionary<ushort, uint>? PresentationTimes { get; }
    /// <summary>Output stream names by stream index.</summary>
    Dictionary<ushort, string>? StreamNames { get; }
    /// <summary>Output stream formats by stream index.</summary>
    Dictionary<ushort, ulong>? StreamFormats { get; }
}
