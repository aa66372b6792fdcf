/*
 * Keeps a cache of dynamic input and output channel mappings per entity, and only adapter events
 * fill it. Add, remove and set calls turn ChannelMapping records into DTOs and pass them to the
 * adapters without touching the cache. When an adapter event arrives, its DTO list replaces that
 * entity's set and is raised again as InputMappingsUpdated or OutputMappingsUpdated. No events
 * reach the cache until StartListening has attached the handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Communication.Dto.DynamicMappings;
using Communication.Interfaces;
using Communication.Interfaces.DynamicMappings;
using Model.Analytics;

namespace Model.DynamicMappings;

public class DynamicMappingsService : IDynamicMappingsService
{
    /// <summary>
    /// Keyed by entity id. Each set is replaced whole by the next event for that entity and never
    /// edited in place here.
    /// </summary>
    private readonly Dictionary<ulong, HashSet<ChannelMapping>> _dynamicInputMappings = new();
    private readonly Dictionary<ulong, HashSet<ChannelMapping>> _dynamicOutputMappings = new();
    private readonly IDynamicInputMappingsAdapter _dynamicInputMappingsAdapter;
    private readonly IDynamicOutputMappingsAdapter _dynamicOutputMappingsAdapter;
    private readonly IAnalyticsService _countlyInfoService;

    public DynamicMappingsService(IDynamicInputMappingsAdapter dynamicInputMappingsAdapter, IDynamicOutputMappingsAdapter dynamicOutputMappingsAdapter, IAnalyticsService countlyInfoService)
    {
        _dynamicInputMappingsAdapter = dynamicInputMappingsAdapter;
        _dynamicOutputMappingsAdapter = dynamicOutputMappingsAdapter;
        _countlyInfoService = countlyInfoService;
    }

    public event EventHandler<DynamicMappingsUpdatedEventArgs>? InputMappingsUpdated;
    public event EventHandler<DynamicMappingsUpdatedEventArgs>? OutputMappingsUpdated;

    /// <summary>
    /// Returns the live dictionaries, not copies, so callers see later updates.
    /// </summary>
    public IDictionary<ulong, HashSet<ChannelMapping>> InputMappings => _dynamicInputMappings;
    public IDictionary<ulong, HashSet<ChannelMapping>> OutputMappings => _dynamicOutputMappings;

    /// <summary>
    /// Handlers are attached before the adapters start, so they are in place when the adapters
    /// begin raising events.
    /// </summary>
    public void StartListening()
    {
        _dynamicInputMappingsAdapter.EventReceived += DynamicInputMappingsEventReceived;
        _dynamicOutputMappingsAdapter.EventReceived += DynamicOutputMappingsEventReceived;
        _dynamicInputMappingsAdapter.StartListening();
        _dynamicOutputMappingsAdapter.StartListening();
    }

    /// <summary>
    /// The reverse order of StartListening: the adapters stop first, then the handlers are
    /// detached.
    /// </summary>
    public void StopListening()
    {
        _dynamicInputMappingsAdapter.StopListening();
        _dynamicOutputMappingsAdapter.StopListening();
        _dynamicInputMappingsAdapter.EventReceived -= DynamicInputMappingsEventReceived;
        _dynamicOutputMappingsAdapter.EventReceived -= DynamicOutputMappingsEventReceived;
    }

    public IReadOnlySet<ChannelMapping> GetDynamicInputMappings(ulong entityId)
    {
        // An unknown entity id yields a new empty set that is not added to the cache.
        _dynamicInputMappings.TryGetValue(entityId, out var mappings);
        return mappings ?? new HashSet<ChannelMapping>();
    }

    public IReadOnlySet<ChannelMapping> GetDynamicOutputMappings(ulong entityId)
    {
        _dynamicOutputMappings.TryGetValue(entityId, out var mappings);
        return mappings ?? new HashSet<ChannelMapping>();
    }

    /// <summary>
    /// The cache changes only when the adapter's input event arrives, not when the returned task
    /// completes.
    /// </summary>
    public Task AddDynamicInputMapping(IEnumerable<ulong> entityIdList, ChannelMapping mapping)
    {
        return _dynamicInputMappingsAdapter.AddMapping(entityIdList, ChannelMappingToDto(mapping));
    }

    public Task RemoveDynamicInputMapping(IEnumerable<ulong> entityIdList, ChannelMapping mapping)
    {
        return _dynamicInputMappingsAdapter.RemoveMapping(entityIdList, ChannelMappingToDto(mapping));
    }

    public Task SetDynamicOutputMappings(ulong entityId, IEnumerable<ChannelMapping> mappings)
    {
        // Analytics is reported before the adapter call, so the edit is counted even if the
        // returned task fails.
        _countlyInfoService.ReportEditTalkerMappings();
        return _dynamicOutputMappingsAdapter.SetMappings(entityId, mappings.Select(m => ChannelMappingToDto(m)));
    }

    private void DynamicInputMappingsEventReceived(object? sender, DynamicInputMappingsReceivedEventArgs e)
    {
        var mappings = MappingDtosToChanelMappings(e.Mappings);
        // The stored set is the same instance passed in the event args, so handlers and later Get
        // calls share it.
        _dynamicInputMappings[e.EntityId] = mappings;
        InputMappingsUpdated?.Invoke(this, new DynamicMappingsUpdatedEventArgs(e.EntityId, mappings));
    }

    private void DynamicOutputMappingsEventReceived(object? sender, DynamicOutputMappingsReceivedEventArgs e)
    {
        var mappings = MappingDtosToChanelMappings(e.Mappings);
        _dynamicOutputMappings[e.EntityId] = mappings;
        OutputMappingsUpdated?.Invoke(this, new DynamicMappingsUpdatedEventArgs(e.EntityId, mappings));
    }

    private ChannelMapping DtoToChannelMapping(DynamicMappingsDto dtoMapping)
    {
        return new ChannelMapping(dtoMapping.StreamIndex, dtoMapping.StreamChannel, dtoMapping.ClusterIndex);
    }

    private DynamicMappingsDto ChannelMappingToDto(ChannelMapping mapping)
    {
        return new DynamicMappingsDto(mapping.StreamIndex, mapping.StreamChannel, mapping.ClusterIndex);
    }

    private HashSet<ChannelMapping> MappingDtosToChanelMappings(IEnumerable<DynamicMappingsDto> dtos)
    {
        // Records compare by value, so duplicate DTOs collapse into one entry: two DTOs with 1, 2,
        // 3 give a set of one mapping.
        return dtos.Select(dto => DtoToChannelMapping(dto)).ToHashSet();
    }
}
