/*
 * Provides fakes for the adapter interfaces the client uses. Each fake derives from FakeAdapter,
 * which lets a test push events with Raise and appends every start, stop and request to Calls as a
 * short string. Tests then assert on both the service's reaction and what it sent. Request methods
 * return completed tasks, and the two network-state queries return empty results. NoAnalytics
 * gives an IAnalyticsService whose every call returns null.
 */
using System.Reflection;
using Communication.Dto.Controller;
using Communication.Dto.DynamicMappings;
using Communication.Interfaces;
using Communication.Interfaces.AudioCluster;
using Communication.Interfaces.Controller;
using Communication.Interfaces.Counters;
using Communication.Interfaces.DynamicMappings;
using Communication.Interfaces.MessageCenter;
using Communication.Interfaces.NetworkInterfaces;
using Communication.Interfaces.PendingOperations;
using Communication.Interfaces.StreamConnections;
using Communication.Interfaces.StreamDynamicInfo;
using Communication.Interfaces.StreamFormat;
using Communication.Interfaces.StreamName;
using Model.Analytics;

namespace Client.Tests;

/// <summary>Adapter whose events the test raises; calls are recorded as text.</summary>
public class FakeAdapter<T> : IBaseAdapter<T> where T : EventArgs
{
    /// <summary>
    /// Raised only through Raise, so nothing arrives unless a test pushes it.
    /// </summary>
    public event EventHandler<T>? EventReceived;
    /// <summary>
    /// Holds the calls in the order they were made; both start/stop and requests go into this one
    /// list.
    /// </summary>
    public List<string> Calls { get; } = new();
    public void StartListening() => Calls.Add("start");
    public void StopListening() => Calls.Add("stop");
    /// <summary>
    /// Runs the subscribed handlers on the calling thread before returning, and does nothing when
    /// there are no subscribers.
    /// </summary>
    public void Raise(T e) => EventReceived?.Invoke(this, e);
    /// <summary>
    /// Appends before returning an already completed task, so the text is in Calls as soon as the
    /// awaited request finishes.
    /// </summary>
    protected Task Record(string call) { Calls.Add(call); return Task.CompletedTask; }
}

public class FakeControllerAdapter : FakeAdapter<EntityDiscoveryEventReceivedEventArgs>, IControllerAdapter
{
    /// <summary>
    /// Only SetEntityName and BindStream put their arguments in the text. The other requests record
    /// a fixed word, so tests can tell that such a request was made but not with which values.
    /// </summary>
    public Task SetEntityName(ulong entityId, string newName) => Record($"name {entityId} {newName}");
    public Task BindStream(ulong l, ushort li, ulong t, ushort ti) => Record($"bind {l}:{li} {t}:{ti}");
    public Task BindFirstCommonStreamOfListeners(List<ulong> l, ulong t, ushort ti) => Record("bindFirst");
    public Task UnbindStream(ulong l, ushort li) => Record("unbind");
    public Task SelectClockDomainReference(ulong e) => Record("leader");
    public Task SelectClockSource(ulong e, ushort d, ushort s) => Record("source");
    public Task RequestExclusiveAccess(ulong e) => Record("lock");
    public Task ReleaseExclusiveAccess(ulong e) => Record("unlock");
    public Task SelectConfiguration(ulong e, uint c) => Record("config");
    public Task SetSamplingRate(uint r, IEnumerable<ulong> e) => Record("rate");
    public Task Identify(ulong e, uint d) => Record("identify");
    public Task LoadVirtualEntities(byte[] b) => Record("load");
    public Task UnloadVirtualEntities(IEnumerable<ulong> e) => Record("unload");
    /// <summary>
    /// The export returns an empty array and the preload returns an empty list, and neither is
    /// recorded in Calls.
    /// </summary>
    public Task<byte[]> ExportNetworkState(bool binary) => Task.FromResult(Array.Empty<byte>());
    public Task<List<PreloadEntityDto>> PreloadNetworkState(byte[] b) => Task.FromResult(new List<PreloadEntityDto>());
    public Task SubmitLoadNetworkState(byte[] b, Dictionary<ulong, ulong> m) => Record("submit");
    public Task FirmwareUpgrade(ulong e, byte[] b, IProgress<FirmwareUpdateProgressData> p, CancellationToken c = default) => Record("firmware");
}

public class FakeNetworkStateAdapter : FakeAdapter<ControllerEventReceivedEventArgs>, IControllerNetworkStateAdapter
{
    /// <summary>
    /// Records each pair as key=value joined by commas in dictionary enumeration order, for example
    /// "0=a,1=b" for keys 0 and 1 with values a and b.
    /// </summary>
    public Task SetNetworkInterfaces(Dictionary<uint, string> ids) => Record(string.Join(",", ids.Select(kv => $"{kv.Key}={kv.Value}")));
}

/// <summary>
/// Only raising events is needed, so the class adds nothing to FakeAdapter.
/// </summary>
public class FakeNetworkInterfaceAdapter : FakeAdapter<NetworkInterfaceEventReceivedEventArgs>, INetworkInterfaceAdapter;

public class FakeMessageCenterAdapter : FakeAdapter<NotificationReceivedEventArgs>, IMessageCenterAdapter
{
    public Task SetupDebugLogs(bool enabled) => Record("debug");
}

/// <summary>
/// One instance serves as both the input and the output name adapter, so calls through either
/// interface land in the same Calls list.
/// </summary>
public class FakeNameAdapter : FakeAdapter<StreamNameReceivedEventArgs>, IStreamInputNameAdapter, IStreamOutputNameAdapter
{
    public Task SetStreamName(ulong e, uint i, string n, bool r = false) => Record("streamName");
}

public class FakeFormatAdapter : FakeAdapter<StreamFormatUpdateReceivedEventArgs>, IStreamInputFormatAdapter, IStreamOutputFormatAdapter;

public class FakeDynamicInfoAdapter : FakeAdapter<OutputStreamDynamicInfoUpdateReceivedEventArgs>, IStreamOutputDynamicInfoAdapter
{
    /// <summary>
    /// Records entity, stream index and time, for example "time 1:0 500".
    /// </summary>
    public Task SetPresentationTime(ulong e, ushort i, uint t) => Record($"time {e}:{i} {t}");
}

public class FakeInputMappingsAdapter : FakeAdapter<DynamicInputMappingsReceivedEventArgs>, IDynamicInputMappingsAdapter
{
    /// <summary>
    /// Adding records the entity ids joined by commas and the mapping's ToString; removing records
    /// only the mapping.
    /// </summary>
    public Task AddMapping(IEnumerable<ulong> e, DynamicMappingsDto m) => Record($"add {string.Join(",", e)} {m}");
    public Task RemoveMapping(IEnumerable<ulong> e, DynamicMappingsDto m) => Record($"remove {m}");
}

public class FakeOutputMappingsAdapter : FakeAdapter<DynamicOutputMappingsReceivedEventArgs>, IDynamicOutputMappingsAdapter
{
    public Task SetMappings(ulong e, IEnumerable<DynamicMappingsDto> m) => Record("set");
}

public class FakeInputStreamCountersAdapter : FakeAdapter<InputStreamCountersReceivedEventArgs>, IInputStreamCountersAdapter;

public class FakeEntityCountersAdapter : FakeAdapter<EntityCountersReceivedEventArgs>, IEntityCountersAdapter;

public class FakeStreamConnectionsAdapter : FakeAdapter<StreamConnectionReceivedEventArgs>, IStreamConnectionsAdapter;

public class FakeClusterAdapter : FakeAdapter<AudioClusterNameUpdatedReceivedEventArgs>, IInputAudioClusterAdapter, IOutputAudioClusterAdapter
{
    /// <summary>
    /// The same call records for input and output clusters, as the entity ids, cluster index and
    /// new name.
    /// </summary>
    public Task SetAudioClusterName(IEnumerable<ulong> e, ushort i, string n) => Record($"name {string.Join(",", e)} {i} {n}");
}

public class FakePendingOperationsAdapter : FakeAdapter<PendingOperationReceivedEventArgs>, IPendingOperationsAdapter
{
    /// <summary>
    /// The flag is written with bool's ToString, giving "simulate True" or "simulate False".
    /// </summary>
    public Task SimulatePendingOperations(bool isPending) => Record($"simulate {isPending}");
}

/// <summary>Analytics that does nothing: every method of the interface is a no-op.</summary>
public class NoAnalytics : DispatchProxy
{
    /// <summary>
    /// DispatchProxy.Create builds a type at run time that implements IAnalyticsService and sends
    /// every call to Invoke below.
    /// </summary>
    public static IAnalyticsService Create() => Create<IAnalyticsService, NoAnalytics>();
    /// <summary>
    /// Every call is ignored and returns null, whatever the member or its arguments.
    /// </summary>
    protected override object? Invoke(MethodInfo? targetMethod, object?[]? args) => null;
}
