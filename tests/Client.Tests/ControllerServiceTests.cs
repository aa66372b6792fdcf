/*
 * Drives ControllerService through a FakeControllerAdapter. Each test raises discovery events on
 * the adapter and waits with Build.Until for the service to reflect them. It then checks the
 * device list, a DeviceCollectionChanged batch, or the PreviewBind events along with the requests
 * the fake recorded.
 */
using Communication.Dto.Controller;
using Communication.Interfaces.Controller;
using Model.Controller;

namespace Client.Tests;

/// <summary>
/// xUnit creates a new instance for each test, so every test starts with its own adapter and
/// service and no devices.
/// </summary>
public class ControllerServiceTests
{
    private readonly FakeControllerAdapter _adapter = new();
    private readonly ControllerService _service;

    /// <summary>
    /// StartListening runs in the constructor, so the service is already listening when a test
    /// raises its first event.
    /// </summary>
    public ControllerServiceTests()
    {
        _service = new ControllerService(_adapter, Build.StreamInfo(), NoAnalytics.Create());
        _service.StartListening();
    }

    [Fact]
    public void DiscoveryEventsMirrorOnlineUpdatedAndOfflineDevices()
    {
        var online = Build.Online(1, milan: MilanCompliance.NotMilan,
            sources: new ClockSourceDto(0, "Internal", ClockSourceTypeDto.Local, 0));
        _adapter.Raise(new EntityDiscoveryEventReceivedEventArgs(online));
        // An Unknown discovery event is raised between real ones, and the count check below shows
        // that it adds no device.
        _adapter.Raise(EntityDiscoveryEventReceivedEventArgs.Unknown);
        Build.Until(() => _service.GetDevices().Count == 1);
        var device = _service.GetDevices()[0];
        // The DTO value NotMilan is expected to come out as the model value NonMilan.
        Assert.Equal(Model.MilanCompliance.NonMilan, device.MilanCompliance);
        // With one Local source in its only clock domain, the device is expected to report that
        // the domain can be a clock source.
        Assert.True(device.ClockDomains.Single().CanBeAClockSource);

        _adapter.Raise(new EntityDiscoveryEventReceivedEventArgs(Build.Updated(online, "Renamed")));
        // The update changes the existing device object in place, so the test waits on that
        // object's Name instead of reading the list again.
        Build.Until(() => device.Name == "Renamed");
        Assert.Equal((42UL, true), (device.LockingControllerEntityId, device.IsIdentifying));

        _adapter.Raise(new EntityDiscoveryEventReceivedEventArgs(new EntityOfflineEventDto(1)));
        Build.Until(() => _service.GetDevices().Count == 0);
        // Going offline removes the device from the default online-only list. It stays in the full
        // list, marked as not online.
        Assert.False(_service.GetDevices(onlineOnly: false).Single().IsOnline);
    }

    [Fact]
    public void DeviceBackOnlineInOneBatchReplacesTheOldInstance()
    {
        _adapter.Raise(new EntityDiscoveryEventReceivedEventArgs(Build.Online(1)));
        Build.Until(() => _service.GetDevices().Count == 1);
        var old = _service.GetDevices()[0];
        DeviceCollectionChangedEventArgs? change = null;
        // The handler is attached only after the first device is in, and each batch overwrites
        // change, so the test sees only the batch it waits for.
        _service.DeviceCollectionChanged += (_, e) => change = e;

        _adapter.Raise(new EntityDiscoveryEventReceivedEventArgs(new EntityOfflineEventDto(1)));
        // Offline and online for the same id, raised back to back, are expected to arrive as one
        // change: the old object is removed and a new one is added.
        _adapter.Raise(new EntityDiscoveryEventReceivedEventArgs(Build.Online(1)));
        Build.Until(() => change != null);

        Assert.Same(old, Assert.Single(change!.RemovedDevices));
        Assert.NotSame(old, Assert.Single(change.AddedDevices));
        // The newly added object is the one the service now lists.
        Assert.Same(change.AddedDevices[0], _service.GetDevices().Single());

        // Offline, online and offline again in one batch: the device is gone.
        var fresh = change.AddedDevices[0];
        change = null;
        _adapter.Raise(new EntityDiscoveryEventReceivedEventArgs(new EntityOfflineEventDto(1)));
        _adapter.Raise(new EntityDiscoveryEventReceivedEventArgs(Build.Online(1)));
        // The net result of offline, online, offline is removal: the change removes the fresh
        // instance, marks it offline and leaves no devices.
        _adapter.Raise(new EntityDiscoveryEventReceivedEventArgs(new EntityOfflineEventDto(1)));
        Build.Until(() => change != null);
        Assert.Same(fresh, Assert.Single(change!.RemovedDevices));
        Assert.False(fresh.IsOnline);
        Assert.Empty(_service.GetDevices());
    }

    [Fact]
    public async Task BindStreamPreviewsClockDomainsThenSendsTheRequest()
    {
        _adapter.Raise(new EntityDiscoveryEventReceivedEventArgs(Build.Online(1, clockReference: 5)));
        _adapter.Raise(new EntityDiscoveryEventReceivedEventArgs(Build.Online(2, clockReference: 5)));
        // Devices 1 and 2 share clock reference 5, while device 3 has 0, so only a bind between 1
        // and 3 crosses clock domains.
        _adapter.Raise(new EntityDiscoveryEventReceivedEventArgs(Build.Online(3, clockReference: 0)));
        Build.Until(() => _service.GetDevices().Count == 3);
        var previews = new List<bool>();
        _service.PreviewBind += (_, e) => previews.Add(e.WillResultInDifferentClockDomains);

        // PreviewBind fires for each request. Binding 1 with 2 gives false and binding 1 with 3
        // gives true, which is why the expected list is [false, true].
        await _service.BindStream(1, 0, 2, 1);
        await _service.BindStream(1, 0, 3, 0);

        Assert.Equal([false, true], previews);
        // The fake writes listener then talker, each as id:index, so BindStream(1, 0, 2, 1) is
        // recorded as "bind 1:0 2:1".
        Assert.Contains("bind 1:0 2:1", _adapter.Calls);
    }
}
