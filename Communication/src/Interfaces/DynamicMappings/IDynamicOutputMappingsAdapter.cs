using Communication.Dto.DynamicMappings;
using Communication.Interfaces;

namespace Communication.Interfaces.DynamicMappings;

/// <summary>
/// Dynamic mappings of talker (output) streams.
/// </summary>
public interface IDynamicOutputMappingsAdapter : IBaseAdapter<DynamicOutputMappingsReceivedEventArgs>
{
    /// <summary>Replaces the entity's output mappings.</summary>
    Task SetMappings(ulong entityId, IEnumerable<DynamicMappingsDto> mappings);
}
