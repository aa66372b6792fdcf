/*
 * Drives the model services with hand-written fake adapters. Each test starts the service
 * listening, raises adapter events directly, calls a service method, and then checks both the
 * service's state and the last command the fake recorded in Calls. Assertions follow the raised
 * events immediately, except for controller discovery, which the tests poll with Build.Until.
 */
using Communication.Dto.Controller;
using Communication.Dto.Counters;
using Communication.Dto.DynamicMappings;
using Communication.Dto.NetworkInterfaces;
using Communication.Dto.StreamConnection;
using Communication.Interfaces.AudioCluster;
using Communication.Interfaces.Controller;
using Communication.Interfaces.Counters;
using Communication.Interfaces.DynamicMappings;
using Communication.Interfaces.MessageCenter;
using Communication.Interfaces.NetworkInterfaces;
using Communication.Interfaces.PendingOperations;
using Communication.Interfaces.StreamDynamicInfo;
using Model.AudioClusters;
using Model.Controller;
using Model.Counters;
using Model.DynamicMappings;
using Model.MessageCenter;
using Model.NetworkInterfaces;
using Model.StreamInfo;

namespace Client.Tests;

/// <summary>The model services fed by their adapters' events.</summary>
public class ModelServicesTests
{
    [Fact]
    public void InterfaceEventsAndControllerStateFollowTheService()
    {
        var interfaceAdapter = new FakeNetworkInterfaceAdapter();
        var stateAdapter = new FakeNetworkStateAdapter();
        var interfaces = new NetworkInterfaceService(interfaceAdapter);
        var state = new NetworkStateService(interfaces, stateAdapter,
            new MessageCenterService(new FakeMessageCenterAdapter(), NoAnalytics.Create()));
        interfaces.StartListening();
        state.StartListening();

        // Adds interface eth0, enabled and connected, with one address.
        interfaceAdapter.Raise(new NetworkInterfaceEventReceivedEventArgs(
            new InterfaceAddedEventDto("eth0", "Wired", "001122334455", "LAN", true, true, ["10.0.0.2"])));
        // The Unknown event args raised on both adapters must leave the state built from the real
        // events untouched.
        interfaceAdapter.Raise(NetworkInterfaceEventReceivedEventArgs.Unknown);
        // Index 0 is treated as the primary controller. Selecting eth0 on it and reporting it
        // online is what gives PrimaryInterface eth0 and IsPrimaryInterfaceOnline true.
        stateAdapter.Raise(new ControllerEventReceivedEventArgs(new SelectedInterfaceChangedEventDto(0, "eth0")));
        stateAdapter.Raise(new ControllerEventReceivedEventArgs(new OnlineStatusChangedEventDto(0, true)));
        stateAdapter.Raise(ControllerEventReceivedEventArgs.Unknown);
        // Sends eth0 as primary and NotSelected as secondary. The fake records this as index=id
        // pairs, which the last assertion matches.
        state.SetNetworkInterfaces(interfaces.GetInterfaceById("eth0")!, NetworkInterface.NotSelected);

        Assert.Contains(interfaces.AvailableInterfaces, i => i.Id == "eth0");
        Assert.Equal(("eth0", true), (state.PrimaryInterface.Id, state.IsPrimaryInterfaceOnline));
        Assert.Equal($"0=eth0,1={NetworkInterface.NotSelected.Id}", stateAdapter.Calls.Last());
    }

    [Fact]
    public async Task OutputDynamicInfoFollowsPresentationTimeAndMsrpErrors()
    {
        var dynamicInfo = new FakeDynamicInfoAdapter();
        var messageCenter = new FakeMessageCenterAdapter();
        var service = new StreamInfoService(new FakeNameAdapter(), new FakeNameAdapter(), new FakeFormatAdapter(),
            new FakeFormatAdapter(), dynamicInfo, messageCenter);
        var updates = new List<OutputStreamDynamicInfo>();
        service.OutputStreamDynamicInfoUpdated += (_, e) => updates.Add(e.DynamicInfo);
        service.StartListening();

        // The same update for entity 2, stream 0 is raised twice, but only one update event is
        // expected from the pair, so repeats are filtered.
        dynamicInfo.Raise(new OutputStreamDynamicInfoUpdateReceivedEventArgs(2, 0, 500_000));
        dynamicInfo.Raise(new OutputStreamDynamicInfoUpdateReceivedEventArgs(2, 0, 500_000));
        // The MSRP notifications name a connection that includes entity 2, stream 0. The set and
        // the clear turn that output's error flag on and off, producing the second and third
        // expected updates.
        messageCenter.Raise(MsrpNotification(NotificationType.StreamInputMsrperrorSet));
        messageCenter.Raise(MsrpNotification(NotificationType.StreamInputMsrperrorCleared));
        // This only sends the command. No update with time 1000000 is expected, so the cached time
        // stays at 500000.
        await service.SetPresentationTime(2, 0, new PresentationTime(1_000_000));

        var time = new PresentationTime(500_000);
        Assert.Equal([new(time, false), new(time, true), new(time, false)], updates);
        Assert.Equal("time 2:0 1000000", dynamicInfo.Calls.Last());
    }

    /// <summary>
    /// Each MSRP notification carries a connection between entities 1 and 2, both on stream 0.
    /// </summary>
    private static NotificationReceivedEventArgs MsrpNotification(NotificationType type) =>
        new(DateTimeOffset.Now, type, NotificationLogLevel.Warning) { Connection = new StreamConnectionDto(1, 0, 2, 0) };

    [Fact]
    public async Task InputMappingsAreCachedPerEntityAndChangesAreSent()
    {
        var input = new FakeInputMappingsAdapter();
        var service = new DynamicMappingsService(input, new FakeOutputMappingsAdapter(), NoAnalytics.Create());
        service.StartListening();

        // Entity 4 reports three mappings, one of them a duplicate; the cache is expected to keep
        // two.
        input.Raise(new DynamicInputMappingsReceivedEventArgs(4, [new(0, 1, 2), new(0, 1, 2), new(0, 2, 3)]));
        // Adding for entities 4 and 5 only sends the command. Neither cache changes, so entity 4
        // keeps its two received mappings and entity 5 stays empty.
        await service.AddDynamicInputMapping([4, 5], new ChannelMapping(1, 0, 0));

        Assert.Equal([new(0, 1, 2), new ChannelMapping(0, 2, 3)], service.GetDynamicInputMappings(4));
        Assert.Empty(service.GetDynamicInputMappings(5));
        Assert.Equal($"add 4,5 {new DynamicMappingsDto(1, 0, 0)}", input.Calls.Last());
    }

    [Fact]
    public void CounterIncreasesMarkErrorsUntilTheDeviceGoesOffline()
    {
        var controllerAdapter = new FakeControllerAdapter();
        // Entity 1 is brought online through the controller before any counters arrive.
        var controller = new ControllerService(controllerAdapter, Build.StreamInfo(), NoAnalytics.Create());
        var entityCounters = new FakeEntityCountersAdapter();
        var streamCounters = new FakeInputStreamCountersAdapter();
        var service = new ErrorCountersService(controller, streamCounters, entityCounters);
        controller.StartListening();
        service.StartListening();
        controllerAdapter.Raise(new EntityDiscoveryEventReceivedEventArgs(Build.Online(1)));
        Build.Until(() => controller.GetDevices().Count == 1);

        entityCounters.Raise(new EntityCountersReceivedEventArgs(1, new() { [EntityCountersType.AecpTimeout] = 0 }));
        // AecpTimeout rising from 0 to 3 is an increase, so entity 1 counts as having that error.
        entityCounters.Raise(new EntityCountersReceivedEventArgs(1, new() { [EntityCountersType.AecpTimeout] = 3 }));
        // This is the first report for this stream counter, so there is no earlier value to
        // compare with. A value of 2 is therefore not counted as an error.
        streamCounters.Raise(new InputStreamCountersReceivedEventArgs(1, 0, new() { [InputStreamCountersType.LateTimestamp] = 2 }));
        Assert.Equal(1, service.GetNumberOfEntitiesWithError(ErrorType.AecpTimeout));
        Assert.Equal(0, service.GetNumberOfEntitiesWithError(ErrorType.InputStreamLateTimestamp));

        // A counter that restarted below the confirmed value counts from zero again.
        service.ConfirmError(1, ErrorType.AecpTimeout);
        entityCounters.Raise(new EntityCountersReceivedEventArgs(1, new() { [EntityCountersType.AecpTimeout] = 1 }));
        // The expected counter is 1, the new raw value, which is not compared against the
        // confirmed 3.
        Assert.Equal(1ul, service.GetErrorCounterForEntity(1, ErrorType.AecpTimeout));

        controllerAdapter.Raise(new EntityDiscoveryEventReceivedEventArgs(new EntityOfflineEventDto(1)));
        // The offline event is handled asynchronously by the controller, so the test polls until
        // entity 1's error is gone.
        Build.Until(() => service.GetNumberOfEntitiesWithError(ErrorType.AecpTimeout) == 0);
    }

    [Fact]
    public async Task ClusterNamesAreCachedPerEntityAndRenamesAreSent()
    {
        var input = new FakeClusterAdapter();
        var output = new FakeClusterAdapter();
        var service = new AudioClustersService(input, output);
        var updates = new List<string>();
        service.InputAudioClusterNameUpdated += (_, e) => updates.Add($"in {e.EntityId}:{e.AudioClusterIndex} {e.Name}");
        service.OutputAudioClusterNameUpdated += (_, e) => updates.Add($"out {e.EntityId}:{e.AudioClusterIndex} {e.Name}");
        service.StartListening();

        input.Raise(new AudioClusterNameUpdatedReceivedEventArgs(1, 2, "Mic"));
        // The repeated name "Mic" for the same cluster must not raise a second event.
        input.Raise(new AudioClusterNameUpdatedReceivedEventArgs(1, 2, "Mic"));
        output.Raise(new AudioClusterNameUpdatedReceivedEventArgs(1, 2, "Out"));
        // The rename for entities 1 and 3 only sends the command. The cache keeps "Mic", and
        // entity 3 still has no name, so null is returned.
        await service.SetInputAudioClusterName([1, 3], 2, "Vox");

        Assert.Equal(["in 1:2 Mic", "out 1:2 Out"], updates);
        Assert.Equal(("Mic", "Out", null), (service.GetInputAudioClusterName(1, 2), service.GetOutputAudioClusterName(1, 2),
            service.GetInputAudioClusterName(3, 2)));
        Assert.Equal("name 1,3 2 Vox", input.Calls.Last());
    }

    [Fact]
    public async Task ProcessingFlipsOnlyBetweenEmptyAndNonEmptySets()
    {
        var adapter = new FakePendingOperationsAdapter();
        var service = new PendingOperationService(adapter);
        var changes = new List<bool>();
        service.IsProcessingChanged += (_, e) => changes.Add(e);
        service.StartListening();

        adapter.Raise(new PendingOperationReceivedEventArgs([1]));
        // The set is still non-empty, so no second true is expected.
        adapter.Raise(new PendingOperationReceivedEventArgs([1, 2]));
        // Sampled while operations are pending: the expected count is 2 and the in-progress span
        // has started.
        var busy = (service.TotalOperationCount, service.InProgressSpan > TimeSpan.Zero);
        adapter.Raise(new PendingOperationReceivedEventArgs([]));
        // The set is already empty, so no second false is expected.
        adapter.Raise(new PendingOperationReceivedEventArgs([]));
        await service.SimulatePendingOperation(true);

        Assert.Equal([true, false], changes);
        // Once the set is empty, the span is back to zero, and the simulation call does not change
        // IsProcessing.
        Assert.Equal(((2, true), false, TimeSpan.Zero), (busy, service.IsProcessing, service.InProgressSpan));
        Assert.Equal("simulate True", adapter.Calls.Last());
    }
}
