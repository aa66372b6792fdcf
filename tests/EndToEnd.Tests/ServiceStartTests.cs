/*
 * Checks two things against a service started by ServiceHost. The interfaces feed must report this
 * machine's first Ethernet adapter with its MAC address. A primary interface chosen through the
 * client must be written to the settings file and be selected again when a second service starts
 * on the same port and settings folder.
 */
using ControllerService;
using GrpcAdapters;

namespace EndToEnd.Tests;

/// <summary>
/// Network interfaces, the primary interface and the service's start with saved settings (S1–S3).
/// </summary>
public class ServiceStartTests
{
    [Fact]
    public async Task Interfaces_feed_lists_this_machines_ethernet_interfaces()
    {
        using var client = new ServiceClient();
        var feed = client.Listen(new GrpcNetworkInterfaceAdapter(client.Channel));
        // First throws if the machine has no Ethernet adapter, so the test cannot pass on such a
        // machine.
        var nic = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces()
            .First(n => n.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.Ethernet);

        var added = (await feed.WaitFor(e => e.AddedEvent?.interfaceId == nic.Id)).AddedEvent!;

        // The expected text is BitConverter's upper-case, hyphen-separated hex, for example
        // 00-11-22-33-44-55.
        Assert.Equal(BitConverter.ToString(nic.GetPhysicalAddress().GetAddressBytes()), added.macAddress);
    }

    [Fact]
    public async Task Primary_interface_goes_online_is_saved_and_used_by_the_next_start()
    {
        // The host's own service is stopped below, so the host itself is not disposed.
        var host = new ServiceHost();
        string id;
        using (var client = new ServiceClient(host))
        {
            id = await client.ConnectedInterface();
            await client.NetworkState.SetNetworkInterfaces(new() { [0] = id });

            await client.Online();
            await client.States.WaitFor(e => e.SelectedInterfaceChangedEvent is { Index: 0 } s && s.InterfaceId == id);
            var saved = AppSettings.FromJson(File.ReadAllText(Path.Combine(host.SettingsDir, "ControllerServiceSettings.json")))!;
            Assert.Equal(id, saved.PrimaryInterfaceId);
        }
        // The first service is stopped before the second one is started on the same port, and the
        // second one reads the settings file the first one saved.
        host.Running.Dispose();

        using (ControllerGrpc.RunningService.Start("127.0.0.1", host.Port, host.SettingsDir))
        using (var nextClient = new ServiceClient(host))
        {
            await nextClient.States.WaitFor(e => e.SelectedInterfaceChangedEvent is { Index: 0 } s && s.InterfaceId == id);
            await nextClient.Online();
        }
        // The folder is removed here because Dispose, which would otherwise delete it, is never
        // called.
        Directory.Delete(host.SettingsDir, true);
    }
}
