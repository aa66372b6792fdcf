namespace Model.DynamicMappings;

public interface IDynamicMappingsService
{
	/// <summary>
	/// Events are nullable, so raising them must allow for no subscribers.
	/// </summary>
	event EventHandler<DynamicMappingsUpdatedEventArgs>? InputMappingsUpdated;
	event EventHandler<DynamicMappingsUpdatedEventArgs>? OutputMappingsUpdated;

	/// <summary>
	/// Gets all Dynamic Input Mappings for all devices.
	/// Only mappings in the SaveState group are returned.
	/// </summary>
	IDictionary<ulong, HashSet<ChannelMapping>> InputMappings { get; }

	/// <summary>
	/// Gets all Dynamic Output Mappings for all devices.
	/// Only mappings in the SaveState group are returned.
	/// </summary>
	IDictionary<ulong, HashSet<ChannelMapping>> OutputMappings { get; }

	/// <summary>
	/// Gets a read-only set of ChannelMappings for the given entityId.
	/// If the entityId does not exist, it will return an empty set.
	/// Only mappings in the SaveState group are returned.
	/// </summary>
	IReadOnlySet<ChannelMapping> GetDynamicInputMappings(ulong entityId);

	/// <summary>
	/// Gets a read-only set of ChannelMappings for the given entityId.
	/// If the entityId does not exist, it will return an empty set.
	/// Only mappings in the SaveState group are returned.
	/// </summary>
	IReadOnlySet<ChannelMapping> GetDynamicOutputMappings(ulong entityId);
	
	/// <summary>
	/// Input mappings are added or removed one at a time across many entities. Output mappings are
	/// set as a whole for a single entity.
	/// </summary>
	Task AddDynamicInputMapping(IEnumerable<ulong> entityIdList, ChannelMapping mapping);
	Task RemoveDynamicInputMapping(IEnumerable<ulong> entityIdList, ChannelMapping mapping);
	Task SetDynamicOutputMappings(ulong entityId, IEnumerable<ChannelMapping> mappings);

	void StartListening();
	void StopListening();
}
