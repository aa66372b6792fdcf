using Communication.Dto.DynamicMappings;

namespace Communication.Interfaces.DynamicMappings;

/// <summary>
/// The full list of output mappings of one entity.
/// </summary>
public class DynamicOutputMappingsReceivedEventArgs(ulong entityId, List<DynamicMappingsDto> mappings) : EventArgs
{
    /// <summary>The entity.</summary>
    public ulong EntityId { get; } = entityId;

    /// <summary>All its mappings.</summary>
    public List<DynamicMappingsDto> Mappings { get; } = mappings;
}
