using Communication.Dto.DynamicMappings;
using Communication.Interfaces;

namespace Communication.Interfaces.DynamicMappings;

/// <summary>
/// Dynamic mappings of listener (input) streams.
/// </summary>
public interface IDynamicInputMappingsAdapter : IBaseAdapter<DynamicInputMappingsReceivedEventArgs>
{
    /// <summary>Adds the mapping on every listed entity.</summary>
    Task AddMapping(IEnumerable<ulong> entityIdList, DynamicMappingsDto mapping);

    /// <summary>Removes the mapping from every listed entity.</summary>
    Task RemoveMapping(IEnumerable<ulong> entityIdList, DynamicMappingsDto mapping);
}
