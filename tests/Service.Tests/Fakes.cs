/*
 * Replaces the hardware side of the controller service for tests. FakeFactory hands out
 * FakeControllers and records them in creation order. Each controller exposes fake providers and
 * stores whose Raise, Online, Connect and similar methods fire their events synchronously on
 * demand. FakeInterfaces fires interface added, changed and removed events built from an id.
 * ServiceFixture wires a real ControllerService to the factory, the interfaces and a settings
 * folder of its own, and tests read results back from the service's stores and from a fresh read
 * of that folder.
 */
using System.Collections.ObjectModel;
using ControllerService;
using ControllerService.Datastore.Model;
using ControllerServiceModel;
using ControllerServiceModel.Datastore;
using ControllerServiceModel.Datastore.Model;
using static ControllerServiceModel.Datastore.Model.NetworkInterface;

namespace Service.Tests;

/// <summary>An entity whose every property can be set.</summary>
internal class FakeEntity : IAvdeccEntity
{
    public ulong EntityId { get; set; }
    public ulong EntityModelId { get; set; }
    public string Name { get; set; } = "";
    public string Vendor { get; set; } = "";
    public string Firmware { get; set; } = "";
    public string ModelType { get; set; } = "";
    public string MilanVersion { get; set; } = "";
    public bool IsTalker { get; set; }
    public bool IsListener { get; set; }
    public bool DynamicInputMappingSupported { get; set; }
    public bool DynamicOutputMappingSupported { get; set; }
    public bool IsRedundant { get; set; }
    public MilanConformance Milan { get; set; }
    public bool HasRedundancyWarning { get; set; }
    /// <summary>
    /// Formats the id as 0x followed by 16 upper-case hex digits; for example 0xC0 becomes
    /// 0x00000000000000C0.
    /// </summary>
    public string EntityIdStr => $"0x{EntityId:X16}";
    public ulong LockingControllerEntityId { get; set; }
    public bool IsIdentifying { get; set; }
    public bool IsVirtual { get; set; }
    public List<ushort> InputClusterIndexes { get; set; } = new();
    public List<ushort> OutputClusterIndexes { get; set; } = new();
    public FirmwareUpgradeMemoryObject FirmwareUpgrade { get; set; } = null!;
    public ICollection<ClockDomain> ClockDomains { get; set; } = new List<ClockDomain>();
    public ICollection<IAvdeccStream> InputStreams { get; set; } = new List<IAvdeccStream>();
    public ICollection<IAvdeccStream> OutputStreams { get; set; } = new List<IAvdeccStream>();
    public ICollection<ushort> DiscoveredInterfaces { get; set; } = new List<ushort>();
    public Dictionary<ushort, IAvbInterface> AvbInterfaces { get; set; } = new();
    public Dictionary<ushort, IConfiguration> Configurations { get; set; } = new();
    public Dictionary<ushort, IAudioUnit> AudioUnits { get; set; } = new();
}

/// <summary>
/// Each helper raises one event on the caller's thread with this provider as sender, so all
/// handlers have run by the time it returns.
/// </summary>
internal class FakeStreamInfoProvider : IAvdeccStreamInfoProvider
{
    public event EventHandler<StreamNameChangedEvent>? InputStreamNameChanged;
    public event EventHandler<StreamNameChangedEvent>? OutputStreamNameChanged;
    public event EventHandler<StreamCurrentFormatChangedEvent>? InputStreamFormatChanged;
    public event EventHandler<StreamCurrentFormatChangedEvent>? OutputStreamFormatChanged;
    public event EventHandler<StreamInputDynamicInfoChangedEvent>? InputStreamDynamicInfoChanged;
    public event EventHandler<StreamOutputDynamicInfoChangedEvent>? OutputStreamDynamicInfoChanged;
    public event EventHandler<StreamMsrpLatencyErrorChangedEvent>? InputStreamMSRPErrorChanged;
    public event EventHandler<ulong>? EntityOnline;
    public event EventHandler<ulong>? EntityOffline;

    /// <summary>
    /// With no subscriber, the null-conditional call does nothing.
    /// </summary>
    public void Online(ulong id) => EntityOnline?.Invoke(this, id);
    public void Offline(ulong id) => EntityOffline?.Invoke(this, id);
    public void InputName(ulong id, ushort index, string name) => InputStreamNameChanged?.Invoke(this, new(id, index, name));
    public void OutputFormat(ulong id, ushort index, ulong format) => OutputStreamFormatChanged?.Invoke(this, new(id, index, format));
    public void MsrpError(ulong id, ushort index, bool error) => InputStreamMSRPErrorChanged?.Invoke(this, new(id, index, error));
}

internal class FakeConnectionsProvider : IAvdeccConnectionsProvider
{
    public event EventHandler<ConnectedEvent>? InputStreamConnected;
    public event EventHandler<DisconnectedEvent>? InputStreamDisconnected;

    /// <summary>
    /// The connection type is always Audio, whatever the arguments.
    /// </summary>
    public void Connect(ulong listener, ushort index, ulong talker, ushort talkerIndex) =>
        InputStreamConnected?.Invoke(this, new(listener, index, talker, talkerIndex, AvdeccConnectionType.Audio));
}

internal class FakeMappings : IChannelMappingsDataStore
{
    /// <summary>
    /// Tests fill this per entity id before calling Raise for that id.
    /// </summary>
    public Dictionary<ulong, IReadOnlyCollection<ChannelMapping>> Input { get; } = new();
    public event EventHandler<IChannelMappingsDataStore.ChannelMappingsChangedEvent>? InputMappingsChanged;
    public event EventHandler<IChannelMappingsDataStore.ChannelMappingsChangedEvent>? OutputMappingsChanged;

    /// <summary>
    /// Raise throws KeyNotFoundException if Input has no entry for the id, while the getters fall
    /// back to an empty collection instead.
    /// </summary>
    public void Raise(ulong id) => InputMappingsChanged?.Invoke(this, new(id, Input[id]));
    public IReadOnlyCollection<ChannelMapping> GetInputMappingsForEntity(ulong id) => Input.GetValueOrDefault(id) ?? [];
    public IReadOnlyCollection<ChannelMapping> GetOutputMappingsForEntity(ulong id) => [];
    /// <summary>
    /// Returns a new dictionary, so a caller changing it does not alter Input.
    /// </summary>
    public IDictionary<ulong, IReadOnlyCollection<ChannelMapping>> GetInputMappings() => new Dictionary<ulong, IReadOnlyCollection<ChannelMapping>>(Input);
    public IDictionary<ulong, IReadOnlyCollection<ChannelMapping>> GetOutputMappings() => new Dictionary<ulong, IReadOnlyCollection<ChannelMapping>>();
}

internal class FakeCounters : IAvdeccCountersDataStore
{
    public Dictionary<ulong, Dictionary<ushort, Dictionary<StreamInputCountersType, uint>>> Streams { get; } = new();
    public Dictionary<ulong, Dictionary<EntityCountersType, ulong>> Entities { get; } = new();
    public event EventHandler<InputStreamCountersChangedEventArgs>? InputStreamCountersChanged;
    public event EventHandler<EntityCountersChangedEventArgs>? EntityCountersChanged;

    public void RaiseStream(ulong id, ushort index) => InputStreamCountersChanged?.Invoke(this, new(id, index, new(), new()));
    /// <summary>
    /// RaiseEntity reads Entities[id], so a test must set that entry first or the call throws.
    /// </summary>
    public void RaiseEntity(ulong id) => EntityCountersChanged?.Invoke(this, new(id, Entities[id]));
    public Dictionary<ushort, Dictionary<StreamInputCountersType, uint>> GetInputStreamCountersForEntity(ulong id) => Streams.GetValueOrDefault(id) ?? new();
    public Dictionary<EntityCountersType, ulong> GetEntityCounters(ulong id) => Entities.GetValueOrDefault(id) ?? new();
    /// <summary>
    /// Lists ids that have stream counters, entity counters or both; Union lists each id once.
    /// </summary>
    public IEnumerable<ulong> GetEntityIds() => Streams.Keys.Union(Entities.Keys);
}

/// <summary>
/// Reports no clusters: lookups give empty lists or null, and there are no entity ids.
/// </summary>
internal class FakeClusters : IAudioClusterDataStore
{
    public event EventHandler<AudioChannelNameChangedEvent>? InputAudioChannelNameChanged;
    public event EventHandler<AudioChannelNameChangedEvent>? OutputAudioChannelNameChanged;
    public List<AudioCluster> GetInputAudioClusterNames(ulong entityId) => new();
    public List<AudioCluster> GetOutputAudioClusterNames(ulong entityId) => new();
    public AudioCluster? GetInputAudioClusterByGlobalIndex(ulong entityId, uint globalIndex) => null;
    public AudioCluster? GetOutputAudioClusterByGlobalIndex(ulong entityId, uint globalIndex) => null;
    public IEnumerable<ulong> GetEntityIds() => [];
}

internal class FakePendingProvider : IPendingOperationProvider
{
    public event EventHandler<PendingOperationEvent>? PendingOperationStateChanged;
    /// <summary>
    /// Fires one state change for the given entity id and operation name.
    /// </summary>
    public void Raise(ulong id, string name, PendingOperationState state) => PendingOperationStateChanged?.Invoke(this, new(id, name, state));
}

/// <summary>A controller that keeps entities in memory and records the commands it gets.</summary>
internal class FakeController(ushort progId) : IAvdeccEntitiesController
{
    /// <summary>
    /// Keyed by entity id; Discover and Offline keep it in step with the events they raise.
    /// </summary>
    public Dictionary<ulong, FakeEntity> Entities { get; } = new();
    public List<string> Calls { get; } = new();
    public List<(ulong Id, IEntityConfiguration Configuration)> Configurations { get; } = new();
    public Dictionary<ulong, PreloadedEntityData> Preloaded { get; } = new();
    /// <summary>
    /// Counts every SetOnline call, which lets a test show that a replaced controller is not put
    /// online again.
    /// </summary>
    public int SetOnlineCalls { get; private set; }
    public FakeStreamInfoProvider StreamInfo { get; } = new();
    public FakeConnectionsProvider Connections { get; } = new();
    public FakeMappings Mappings { get; } = new();
    public FakeCounters Counters { get; } = new();
    public FakePendingProvider Pending { get; } = new();

    public event EventHandler<IAvdeccEntity>? EntityDiscovered;
    public event EventHandler<ulong>? EntityOffline;
    public event EventHandler<EntityUpdatedEventArgs>? EntityUpdated;

    /// <summary>
    /// The entity is stored before EntityDiscovered is raised, so handlers can already find it
    /// through GetEntity. A second entity with the same id replaces the first.
    /// </summary>
    public void Discover(FakeEntity entity) { Entities[entity.EntityId] = entity; EntityDiscovered?.Invoke(this, entity); }
    /// <summary>
    /// The entity is removed before the event, so GetEntity returns null inside handlers. An
    /// unknown id still raises EntityOffline.
    /// </summary>
    public void Offline(ulong id) { Entities.Remove(id); EntityOffline?.Invoke(this, id); }

    public ushort ProgId => progId;
    /// <summary>
    /// Derived from the program id: for example, progId 0x1234 gives 0xC0 + 0x1234 = 0x12F4, so
    /// controllers with different ids report different entity ids.
    /// </summary>
    public ulong ControllerEntityId => 0xC0UL + progId;
    public bool IsOnline { get; private set; }
    public string? OnlineOn { get; private set; }
    /// <summary>
    /// Counts the call, marks the controller online and records the interface, even when it is
    /// already online on that interface.
    /// </summary>
    public void SetOnline(string interfaceId) { SetOnlineCalls++; IsOnline = true; OnlineOn = interfaceId; }
    /// <summary>
    /// IsOnline is cleared but OnlineOn is kept, so OnlineOn still names the last interface after
    /// going offline.
    /// </summary>
    public void SetOffline() => IsOnline = false;

    /// <summary>
    /// The controller serves as its own entities data store.
    /// </summary>
    public IAvdeccEntitiesDataStore AvdeccEntitiesDataStore => this;
    public IAvdeccConnectionsProvider ConnectionProvider => Connections;
    public IChannelMappingsDataStore ChannelMappingsDataStore => Mappings;
    public IAvdeccStreamInfoProvider StreamInfoProvider => StreamInfo;
    public IAudioClusterDataStore AudioClusterDataStore { get; } = new FakeClusters();
    public IAvdeccCountersDataStore CountersDataStore => Counters;
    public IPendingOperationProvider PendingOperationProvider => Pending;

    /// <summary>
    /// Returns a copied list, so entities discovered or removed later do not change it.
    /// </summary>
    public ReadOnlyCollection<IAvdeccEntity> GetDiscoveredAvdeccEntities() => Entities.Values.Cast<IAvdeccEntity>().ToList().AsReadOnly();
    public IAvdeccEntity? GetEntity(ulong entityId) => Entities.GetValueOrDefault(entityId);

    /// <summary>
    /// Records the call, then rebuilds each configuration of the entity with its name kept and the
    /// second constructor argument true only for the chosen index. For example, with configurations
    /// 0 and 1 and index 1, only configuration 1 gets true. An id that was never discovered throws.
    /// </summary>
    public void SetConfiguration(ulong entityId, ushort configurationIndex)
    {
        Calls.Add($"SetConfiguration {entityId} {configurationIndex}");
        var entity = Entities[entityId];
        entity.Configurations = entity.Configurations.ToDictionary(kvp => kvp.Key, kvp => (IConfiguration)new Configuration(kvp.Value.Name, kvp.Key == configurationIndex));
    }

    /// <summary>
    /// Keeps each entity id and configuration in call order for later assertions.
    /// </summary>
    public void SetEntityConfiguration(ulong entityId, IEntityConfiguration configuration) => Configurations.Add((entityId, configuration));
    public void SetAudioUnitSamplingRate(ulong entityId, ushort audioUnitIndex, uint samplingRate) => Calls.Add($"SetAudioUnitSamplingRate {entityId} {audioUnitIndex} {samplingRate}");
    /// <summary>
    /// The format is written as 16 upper-case hex digits; for example 0x1 becomes 0000000000000001.
    /// </summary>
    public void SetOutputStreamFormat(ulong entityId, ushort index, ulong streamFormat) => Calls.Add($"SetOutputStreamFormat {entityId} {index} {streamFormat:X16}");
    /// <summary>
    /// Ignores the path and returns the Preloaded dictionary itself, so whatever a test puts there
    /// beforehand is what the caller receives.
    /// </summary>
    public Dictionary<ulong, PreloadedEntityData> PreloadEntities(string tempPath) => Preloaded;
    public bool Lock(ulong entityId) => true;
    public bool Unlock(ulong entityId) => true;
    public IEnumerable<IAvdeccConnection> UnbindAllStreams(ulong entityId) => [];
    public void ResetEntityConfiguration(ulong entityId) { }
    public void SetDebugLogger(IMessageCenterDebugLogger? logger) { }
    public void SetName(ulong entityId, string name) { }
    public void Identify(ulong entityId, long durationMS) { }
    public void SetClockSource(ulong entityId, ushort clockDomainIndex, ushort clockSourceIndex) { }
    public void SetInputStreamName(ulong entityId, ushort streamIndex, string name) { }
    public void SetOutputStreamName(ulong entityId, ushort streamIndex, string name) { }
    public void SetInputAudioClusterName(ulong entityId, ushort clusterIndex, string newName) { }
    public void SetOutputAudioClusterName(ulong entityId, ushort clusterIndex, string newName) { }
    public void SetStreamPortOutputAudioMappings(ulong entityId, IEnumerable<ChannelMapping> mappings) { }
    /// <summary>
    /// The load and export operations all report failure by returning false.
    /// </summary>
    public bool LoadVirtualEntities(string path, bool binary) => false;
    public bool LoadVirtualEntity(string path, bool binary) => false;
    public void UnloadVirtualEntity(ulong entityId) { }
    public bool ExportFullNetworkState(string path, bool binary) => false;
    /// <summary>
    /// Completes at once without reporting any progress.
    /// </summary>
    public Task PerformFirmwareUpgrade(ulong entityId, FirmwareUpgradeMemoryObject descriptor, byte[] bytes,
        IProgress<FirmwareUpgradeProgressData> progressHandle, CancellationToken cancellationToken = default) => Task.CompletedTask;
    public void Reboot(ulong entityId) { }
}

internal class FakeFactory : IAvdeccEntitiesControllerFactory
{
    /// <summary>
    /// Controllers are kept in creation order, which ServiceFixture's Primary and Secondary and the
    /// tests index into.
    /// </summary>
    public List<FakeController> Created { get; } = new();
    public IAvdeccEntitiesController CreateAvdeccEntitiesController(ushort progId)
    {
        var controller = new FakeController(progId);
        Created.Add(controller);
        return controller;
    }
}

internal class FakeInterfaces : INetworkInterfacesProvider
{
    public event EventHandler<NetworkInterface>? InterfaceAdded;
    public event EventHandler<NetworkInterface>? InterfaceRemoved;
    public event EventHandler<NetworkInterface>? InterfaceChanged;

    /// <summary>
    /// Every interface built here is enabled and connected, carries the same MAC address and uses
    /// its id as its alias.
    /// </summary>
    private static NetworkInterface Create(string id, InterfaceType type) =>
        new(id, false, "00-11-22-33-44-55", type, id + " adapter") { Enabled = true, Connected = true, Alias = id, IPAddresses = [] };

    public void Add(string id, InterfaceType type = InterfaceType.ETHERNET) => InterfaceAdded?.Invoke(this, Create(id, type));
    /// <summary>
    /// Change and Remove always describe the interface as Ethernet, whatever type it was added
    /// with.
    /// </summary>
    public void Change(string id) => InterfaceChanged?.Invoke(this, Create(id, InterfaceType.ETHERNET));
    public void Remove(string id) => InterfaceRemoved?.Invoke(this, Create(id, InterfaceType.ETHERNET));
}

/// <summary>A controller service on fake controllers, with its settings in a fresh folder.</summary>
internal sealed class ServiceFixture
{
    /// <summary>
    /// A random name under the temp folder; this line only builds the path and does not create the
    /// folder.
    /// </summary>
    public string SettingsFolder { get; } = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    public FakeFactory Factory { get; } = new();
    public FakeInterfaces Interfaces { get; } = new();
    public global::ControllerService.ControllerService Service { get; }
    /// <summary>
    /// Indexes 0 and 1 throw ArgumentOutOfRangeException unless the factory has already created
    /// that many controllers.
    /// </summary>
    public FakeController Primary => Factory.Created[0];
    public FakeController Secondary => Factory.Created[1];

    public ServiceFixture(Action<AppSettings>? settings = null, bool checkPcap = false, params InterfaceType[] additionalTypes)
    {
        // Settings are saved before the service is built, so the service starts from the file they
        // produce.
        if (settings is not null)
        {
            var manager = new SettingsManager(SettingsFolder);
            settings(manager.AppSettings);
            manager.SaveSettings();
        }
        // The service gets its own SettingsManager on the same folder, separate from the one used
        // to seed it.
        Service = new global::ControllerService.ControllerService(new ControllerServiceConfig(Interfaces, Factory, new SettingsManager(SettingsFolder))
        {
            CheckPcap = checkPcap,
            AdditionalInterfaceTypes = additionalTypes
        });
    }

    /// <summary>
    /// Builds a new SettingsManager on every read, so each read reflects the folder's file at that
    /// moment.
    /// </summary>
    public AppSettings SavedSettings => new SettingsManager(SettingsFolder).AppSettings;
}
