/*
 * Checks ControllerService built on fake controllers and fake interfaces. Controllers go online
 * when their saved interface appears and offline when it disappears, and interface choices and
 * program ids are written to the settings file. An unreadable settings file reads as empty
 * settings, and only Ethernet plus configured interface types are kept. Replacing a controller's
 * program id moves every forwarded store onto the new controller. Events are raised synchronously
 * by the fakes, so each assertion can follow its triggering call directly.
 */
using ControllerService;
using ControllerServiceModel.Datastore;
using static ControllerServiceModel.Datastore.Model.NetworkInterface;

namespace Service.Tests;

public class ControllerServiceTests
{
    [Fact]
    public void Controllers_go_online_on_saved_interfaces_and_interface_choices_are_saved()
    {
        // The primary interface is saved before the service starts, so adding eth0 is all it takes
        // to bring the primary online.
        var f = new ServiceFixture(s => s.PrimaryInterfaceId = "eth0");
        var redundant = f.Service.RedundantAvdeccEntitiesController;
        var states = new List<ControllerOnlineStatusState>();
        redundant.OnlineStatusChanged += (_, e) => states.Add(e);

        f.Interfaces.Add("eth0");
        Assert.Equal("eth0", f.Primary.OnlineOn);
        Assert.True(redundant.IsInterfaceOnline(0));
        // No secondary interface is set yet, so the secondary stays offline.
        Assert.False(f.Secondary.IsOnline);

        // The secondary is pointed at eth1 before eth1 exists; it only comes online once the
        // interface is added.
        redundant.SetInterfaceId(1, "eth1");
        f.Interfaces.Add("eth1");
        Assert.Equal("eth1", f.Secondary.OnlineOn);
        Assert.Equal(("eth0", "eth1"), (f.SavedSettings.PrimaryInterfaceId, f.SavedSettings.SecondaryInterfaceId));

        f.Interfaces.Remove("eth0");
        Assert.False(f.Primary.IsOnline);
        // The expected order is index 0 online, index 1 online, then index 0 offline after eth0 is
        // removed.
        Assert.Equal([new(0, true), new(1, true), new(0, false)], states);

        f.Service.ClearSettings();
        // ClearSettings must reach the file, which SavedSettings reads afresh.
        Assert.Null(f.SavedSettings.SecondaryInterfaceId);
    }

    [Fact]
    public void Unreadable_settings_file_gives_empty_settings()
    {
        var folder = Directory.CreateTempSubdirectory().FullName;
        // Text that is not valid JSON is written where SettingsManager reads its file.
        File.WriteAllText(Path.Combine(folder, "ControllerServiceSettings.json"), "{ not json");

        var settings = new SettingsManager(folder).AppSettings;

        Assert.Null(settings.PrimaryInterfaceId);
        Assert.Null(settings.PrimaryProgId);
    }

    [Fact]
    public void Only_ethernet_and_configured_interface_types_are_kept()
    {
        var plain = new ServiceFixture();
        // Arguments, in order: no seeded settings, no pcap check, and WiFi as an additional kept
        // type.
        var withWifi = new ServiceFixture(null, false, InterfaceType.WIFI);

        foreach (var f in new[] { plain, withWifi })
        {
            f.Interfaces.Add("eth0");
            f.Interfaces.Add("wlan0", InterfaceType.WIFI);
            f.Interfaces.Add("lo", InterfaceType.LOOPBACK);
        }

        Assert.Equal(["eth0"], plain.Service.NetworkInterfacesDataStore.GetInterfaces().Select(i => i.Id));
        // Loopback is dropped even with WiFi configured. Order makes the check independent of the
        // order in which the store lists them.
        Assert.Equal(["eth0", "wlan0"], withWifi.Service.NetworkInterfacesDataStore.GetInterfaces().Select(i => i.Id).Order());
        plain.Interfaces.Remove("eth0");
        // Removal takes the interface out of the store entirely, so the lookup returns null.
        Assert.Null(plain.Service.NetworkInterfacesDataStore.GetInterface("eth0"));
    }

    [Fact]
    public void SetProgId_replaces_the_controller_everywhere_and_saves_it()
    {
        var f = new ServiceFixture(s => s.PrimaryInterfaceId = "eth0");
        f.Interfaces.Add("eth0");
        var old = f.Primary;
        var forwarded = new List<ulong>();
        f.Service.CountersDataStore.EntityCountersChanged += (_, e) => forwarded.Add(e.EntityId);

        // Index 0 is the primary. The replacement is the third controller the factory creates,
        // after the primary and the secondary.
        f.Service.SetProgId(0, 0x1234);

        var replacement = f.Factory.Created[2];
        Assert.Equal((ushort)0x1234, replacement.ProgId);
        Assert.Equal(0x1234u, f.Service.GetProgId(0));
        Assert.Equal((ushort)0x1234, f.SavedSettings.PrimaryProgId);
        Assert.False(old.IsOnline);
        Assert.Equal("eth0", replacement.OnlineOn);

        // The replaced controller is not brought online again by a later adapter change.
        var oldOnlineCalls = old.SetOnlineCalls;
        f.Interfaces.Change("eth0");
        Assert.Equal(oldOnlineCalls, old.SetOnlineCalls);

        // Every per-controller store now follows the replacement only.
        old.Counters.Entities[1] = new() { { EntityCountersType.AecpRetries, 1 } };
        // Each controller raises entity counters for a different id, so seeing only 2 forwarded
        // shows that the service listens to the replacement alone.
        old.Counters.RaiseEntity(1);
        replacement.Counters.Entities[2] = new() { { EntityCountersType.AecpRetries, 2 } };
        replacement.Counters.RaiseEntity(2);
        Assert.Equal([2ul], forwarded);

        old.StreamInfo.Online(5);
        replacement.StreamInfo.Online(6);
        Assert.Equal([6ul], f.Service.StreamInfoDataStore.GetEntityIds());

        old.Pending.Raise(7, "op", PendingOperationState.Pending);
        replacement.Pending.Raise(8, "op", PendingOperationState.Pending);
        Assert.Equal([8ul], f.Service.PendingOperationsDataStore.GetPendingOperationStates().Keys);

        // Entity 9 is brought online on the replacement before its connection is raised. The
        // stored connection is then found by listener 9, stream 0, with talker 6.
        replacement.StreamInfo.Online(9);
        replacement.Connections.Connect(9, 0, 6, 0);
        Assert.Equal(6ul, f.Service.AvdeccConnectionsDataStore.GetConnection(9, 0)?.TalkerEntityId);
    }
}
