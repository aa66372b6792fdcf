/*
 * Keeps a live registry of discovered network entities and forwards user commands to the
 * controller adapter. StartListening subscribes to the adapter's discovery events and feeds them
 * into an event aggregator, and each aggregated batch is split by entity id into online/offline
 * events and update events. Online/offline events add, replace or mark Device instances in the
 * shared dictionary and raise DeviceCollectionChanged. Update events then refresh stored devices
 * and raise DeviceUpdated. Most command methods pass straight through to the adapter, while the
 * two bind methods first raise PreviewBind and report analytics.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Communication.Dto.Controller;
using Communication.Interfaces.Controller;
using Model.Analytics;
using Model.Import;
using Model.StreamInfo;
using Model.Utils;

namespace Model.Controller;

public class ControllerService : IControllerService
{
    private readonly IControllerAdapter _controllerAdapter;
    private readonly IStreamInfoService _streamInfoService;
    private readonly IAnalyticsService _countlyInfoService;
    /// <summary>
    /// Keyed by entity id. Devices that go offline stay here, marked offline, so lookups with
    /// onlineOnly false still return them, and a later online event replaces the entry.
    /// </summary>
    private readonly ConcurrentDictionary<ulong, Device> _devices = new();
    private readonly EventAggregator<EntityDiscoveryEventReceivedEventArgs> _eventAggregator = new();

    public ControllerService(
        IControllerAdapter controllerAdapter,
        IStreamInfoService streamInfoService,
        IAnalyticsService countlyInfoService)
    {
        _controllerAdapter = controllerAdapter;
        _streamInfoService = streamInfoService;
        _countlyInfoService = countlyInfoService;
        // Subscribed in the constructor so batches are handled as soon as the adapter starts
        // delivering events.
        _eventAggregator.Aggregated += Aggregated;
    }

    public event EventHandler<DeviceCollectionChangedEventArgs>? DeviceCollectionChanged;
    public event EventHandler<DeviceUpdatedEventArgs>? DeviceUpdated;
    public event EventHandler<PreviewBindEventArgs>? PreviewBind;

    /// <summary>
    /// Returns an immutable snapshot, so later changes to the dictionary don't alter a list already
    /// handed out.
    /// </summary>
    public IReadOnlyList<IDevice> GetDevices(bool onlineOnly = true) =>
        _devices.Values.Where(d => !onlineOnly || d.IsOnline).ToImmutableList();

    public IDevice? GetDevice(ulong entityId, bool onlineOnly = true)
    {
        _devices.TryGetValue(entityId, out var device);
        // A missing id leaves device null, and null == false is false, so null still comes out of
        // the final return. Only a stored offline device is filtered here.
        if (onlineOnly && device?.IsOnline == false)
        {
            return null;
        }

        return device;
    }

    public Task SetDeviceName(ulong entityId, string name) => _controllerAdapter.SetEntityName(entityId, name);
    
    public Task SelectClockDomainLeader(ulong entityId) => _controllerAdapter.SelectClockDomainReference(entityId);

    public Task SelectClockSource(ulong entityId, ushort index) =>
        _controllerAdapter.SelectClockSource(entityId, 0, index);

    public Task SelectConfiguration(ulong entityId, uint configurationIndex) => _controllerAdapter.SelectConfiguration(entityId, configurationIndex);

    public Task BindStream(
        ulong listenerEntityId,
        ushort listenerStreamIndex,
        ulong talkerEntityId,
        ushort talkerStreamIndex)
    {
        // PreviewBind is raised before the adapter call, so subscribers see the clock domain
        // result before the bind is issued, whatever its outcome.
        PreviewBind?.Invoke(this, CreatePreviewBindEventArgs([listenerEntityId], talkerEntityId));
        _countlyInfoService.ReportConnectStreamOverviewTab();
        return _controllerAdapter.BindStream(listenerEntityId, listenerStreamIndex, talkerEntityId, talkerStreamIndex);
    }

    /// <summary>
    /// The flag is true when the involved online devices span more than one clock domain. Only the
    /// talker and listeners that have input clock streams and a clock domain with index 0 count.
    /// Each is keyed by that domain's MasterClockDomain, or by its own entity id when that is 0.
    /// Example: talker 5 and listener 7, both with master 0, give keys 5 and 7, so the flag is
    /// true. If listener 7's master is 5, both key to 5 and the flag is false.
    /// </summary>
    private PreviewBindEventArgs CreatePreviewBindEventArgs(List<ulong> listenersEntityId,
        ulong talkerEntityId)
    {
        return new PreviewBindEventArgs(
            GetDevices().Where(d => listenersEntityId.Contains(d.EntityId) || d.EntityId == talkerEntityId)
                .Where(d => d.InputClockStreams.Count != 0)
                .Where(d => d.ClockDomains.Any(c => c.Index == 0)).DistinctBy(d =>
                {
                    if (d.ClockDomains.First(c => c.Index == 0).MasterClockDomain != 0)
                    {
                        return d.ClockDomains.First(c => c.Index == 0).MasterClockDomain;
                    }

                    return d.EntityId;
                }).Count() > 1);
    }

    public Task BindFirstCommonStreamOfListeners(
        List<ulong> listenersEntityId,
        ulong talkerEntityId, 
        ushort talkerStreamIndex)
    {
        PreviewBind?.Invoke(this,
            CreatePreviewBindEventArgs(listenersEntityId, talkerEntityId));
        _countlyInfoService.ReportConnectStreamRoutingTab(listenersEntityId.Count);
        return _controllerAdapter.BindFirstCommonStreamOfListeners(listenersEntityId, talkerEntityId, talkerStreamIndex);
    }

    public Task UnbindStream(
        ulong listenerEntityId,
        ushort listenerStreamIndex) =>
        _controllerAdapter.UnbindStream(listenerEntityId, listenerStreamIndex);

    public Task RequestExclusiveAccess(ulong entityId) => _controllerAdapter.RequestExclusiveAccess(entityId);

    public Task ReleaseExclusiveAccess(ulong entityId) => _controllerAdapter.ReleaseExclusiveAccess(entityId);

    public Task SetSamplingRate(SamplingRate.Freq samplingRate, IEnumerable<ulong> entityIdList) =>
        _controllerAdapter.SetSamplingRate(samplingRate.Frequency, entityIdList);

    public Task Identify(ulong entityId, uint durationMs) => _controllerAdapter.Identify(entityId, durationMs);

    /// <summary>
    /// The file is read synchronously before the adapter is called, so a read error is thrown from
    /// this call itself rather than through the returned task.
    /// </summary>
    public Task LoadVirtualEntities(string path) => _controllerAdapter.LoadVirtualEntities(File.ReadAllBytes(path));

    public Task UnloadVirtualEntities(IEnumerable<ulong> entityIdList) =>
        _controllerAdapter.UnloadVirtualEntities(entityIdList);

    public async Task ExportNetworkState(string filename, bool binary)
    {
        var data = await _controllerAdapter.ExportNetworkState(binary);
        // Writes the exported bytes to filename, replacing any existing file.
        await File.WriteAllBytesAsync(filename, data);
    }

    public async Task<DeviceImportData> PreloadNetworkState(string path)
    {
        var bytes = await File.ReadAllBytesAsync(path);
        var preloadNetworkState = await _controllerAdapter.PreloadNetworkState(bytes);

        return new DeviceImportData(preloadNetworkState, path);
    }

    public Task SubmitLoadNetworkState(byte[] bytes, Dictionary<ulong, ulong> entityIdToConfiguration) =>
        _controllerAdapter.SubmitLoadNetworkState(bytes, entityIdToConfiguration);

    public Task FirmwareUpgrade(ulong entityId, byte[] bytes, IProgress<FirmwareUpdateProgressData> progressHandler, CancellationToken cancellationToken = default) => _controllerAdapter.FirmwareUpgrade(entityId, bytes, progressHandler, cancellationToken);

    public void StartListening()
    {
        // Clearing first drops devices from any earlier session, so the registry is rebuilt only
        // from events received after this call.
        _devices.Clear();
        _controllerAdapter.EventReceived += DeviceDiscoveryEventReceived;
        _controllerAdapter.StartListening();
    }

    public void StopListening()
    {
        _controllerAdapter.StopListening();
        _controllerAdapter.EventReceived -= DeviceDiscoveryEventReceived;
    }

    private void DeviceDiscoveryEventReceived(object? sender, EntityDiscoveryEventReceivedEventArgs e)
    {
        // Every raw event goes to the aggregator; nothing is handled until it raises Aggregated.
        _eventAggregator.Consume(e);
    }

    private void Aggregated(object? sender,
        AggregatedEventArgs<EntityDiscoveryEventReceivedEventArgs> e)
    {
        var deviceCollectionEventDictionary =
            new Dictionary<ulong, List<EntityDiscoveryEventReceivedEventArgs>>();
        var deviceUpdateEventDictionary = new Dictionary<ulong, List<EntityDiscoveryEventReceivedEventArgs>>();
        AssignEventsToDictionaries(e, deviceCollectionEventDictionary, deviceUpdateEventDictionary);
        // Collection changes run before updates. An update arriving in the same batch as an online
        // event is therefore applied to the freshly created Device.
        HandleCollectionChangedEvent(deviceCollectionEventDictionary);
        HandleDeviceUpdatedEvents(deviceUpdateEventDictionary);
    }

    /// <summary>
    /// Groups events by entity id, keeping their order. An event carrying an update goes only to
    /// the update dictionary, even if it also carries online or offline data. Otherwise the online
    /// id, or failing that the offline id, is used. Events with neither id, or with id 0, are
    /// dropped, since a null id fails the id &gt; 0 test.
    /// </summary>
    private static void AssignEventsToDictionaries(
        AggregatedEventArgs<EntityDiscoveryEventReceivedEventArgs> e,
        Dictionary<ulong, List<EntityDiscoveryEventReceivedEventArgs>> deviceCollectionEventDictionary,
        Dictionary<ulong, List<EntityDiscoveryEventReceivedEventArgs>> deviceUpdateEventDictionary)
    {
        foreach (var discoveryEvent in e.AggregatedEvents)
        {
            if (discoveryEvent.EntityUpdatedEvent != null)
            {
                if (!deviceUpdateEventDictionary.TryAdd(discoveryEvent.EntityUpdatedEvent.Id,
                        [discoveryEvent]))
                {
                    deviceUpdateEventDictionary[discoveryEvent.EntityUpdatedEvent.Id].Add(discoveryEvent);
                }
                
                continue;
            }

            ulong? id = discoveryEvent.EntityOnlineEvent?.Id ?? discoveryEvent.EntityOfflineEvent?.Id;
            if (id > 0)
            {
                if (!deviceCollectionEventDictionary.TryAdd(id.Value,
                        [discoveryEvent]))
                {
                    deviceCollectionEventDictionary[id.Value].Add(discoveryEvent);
                }
            }
        }
    }

    private void HandleCollectionChangedEvent(
        Dictionary<ulong, List<EntityDiscoveryEventReceivedEventArgs>> deviceCollectionEventDictionary)
    {
        // An empty batch returns without raising DeviceCollectionChanged or reporting to
        // analytics.
        if (deviceCollectionEventDictionary.Count <= 0) return;
        var added = new List<Device>();
        var removed = new List<Device>();
        foreach (var kvp in deviceCollectionEventDictionary)
        {
            var events = kvp.Value;
            // The last event decides the outcome. For online, offline, online, a new Device is
            // added. For online, offline, the latest online data is stored as offline. For offline
            // events only, the stored device is marked offline.
            var last = events[^1];
            var lastOnline = events.LastOrDefault(e => e.EntityOnlineEvent != null);
            // A batch with an online event stores a fresh Device for this id; an earlier instance
            // still online is marked offline and reported as removed, so consumers drop it before
            // any fresh one is added.
            if (lastOnline != null && _devices.TryGetValue(kvp.Key, out var replaced) && replaced.IsOnline)
            {
                removed.Add(replaced);
                replaced.MarkAsOffline();
            }

            if (last.EntityOnlineEvent != null)
            {
                var deviceToAdd = new Device(last.EntityOnlineEvent, this, _streamInfoService);
                added.Add(deviceToAdd);
                _devices[deviceToAdd.EntityId] = deviceToAdd;
            }
                // If there is an online event, it means the device disconnected, reconnected and disconnected again during the same
                // notification aggregation
            else if (lastOnline != null)
            {
                // Stored with the data from its latest online event. The new instance appears in
                // neither list.
                var deviceToAdd = new Device(lastOnline.EntityOnlineEvent!, this, _streamInfoService);
                deviceToAdd.MarkAsOffline();
                _devices[deviceToAdd.EntityId] = deviceToAdd;
            }
            else
            {
                // This branch holds only offline events, so the id is expected to be stored
                // already; the indexer throws KeyNotFoundException otherwise.
                var deviceToMarkAsOffline = _devices[kvp.Key];
                removed.Add(deviceToMarkAsOffline);
                deviceToMarkAsOffline.MarkAsOffline();
            }
        }

        // Analytics receives only the devices added in this batch.
        _countlyInfoService.CollectDevices(added.ToImmutableList());
        // UpdatedCollection is taken after all changes in the batch and lists only online devices.
        var updatedCollectionChangedEventArgs = new DeviceCollectionChangedEventArgs(GetDevices(true), added, removed);
        
        DeviceCollectionChanged?.Invoke(this, updatedCollectionChangedEventArgs);
    }

    private void HandleDeviceUpdatedEvents(
        Dictionary<ulong, List<EntityDiscoveryEventReceivedEventArgs>> deviceUpdateEventDictionary)
    {
        foreach (var kvp in deviceUpdateEventDictionary)
        {
            // Only the last update event for each id is applied; earlier ones in the batch are
            // skipped.
            var lastEvent = kvp.Value.LastOrDefault();
            var eventDto = lastEvent?.EntityUpdatedEvent;
            if (eventDto == null)
            {
                continue;
            }

            // Offline devices are still found and updated, since this lookup ignores IsOnline. Ids
            // never stored are skipped without raising DeviceUpdated.
            var device = _devices.GetValueOrDefault(eventDto.Id);
            device?.Update(eventDto);
            
            if(device != null)
                DeviceUpdated?.Invoke(this, new DeviceUpdatedEventArgs(device));
        }
    }
}
