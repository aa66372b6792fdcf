/*
 * Runs the La network interface provider and controller factory against this machine's real
 * adapters. Registering the provider as an observer must report every adapter, each with its MAC
 * address and connection state. A controller placed on a connected adapter through
 * ControllerOnlineStateManager must go online with a nonzero entity id, then go back offline with
 * id 0 when the interface is cleared.
 */
using ControllerService;
using ControllerService.Datastore;
using ControllerServiceModel.Datastore.Model;
using DrasaZa;
using la.networkInterface;
using NetworkInterface = ControllerServiceModel.Datastore.Model.NetworkInterface;

namespace La.Tests;

public class ControllerLifeCycleTests
{
    [Fact]
    public void Provider_reports_this_machines_interfaces()
    {
        var provider = new LaNetworkInterfacesProvider();
        var added = new List<NetworkInterface>();
        provider.InterfaceAdded += (_, i) => added.Add(i);
        NetworkInterfaceHelper.registerObserver(provider);
        // Unregistering straight away relies on every InterfaceAdded event having fired by the
        // time registerObserver returns, because the list is checked right after.
        NetworkInterfaceHelper.unregisterObserver(provider);

        var nics = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();
        Assert.Equal(nics.Select(n => n.Id).Order(), added.Select(i => i.Id).Order());
        // Only adapters with a six-byte hardware address have their MAC and state compared; the
        // rest are only matched by id above.
        foreach (var nic in nics.Where(n => n.GetPhysicalAddress().GetAddressBytes().Length == 6))
        {
            var reported = added.Single(i => i.Id == nic.Id);
            Assert.Equal(BitConverter.ToString(nic.GetPhysicalAddress().GetAddressBytes()), reported.MacAddress);
            Assert.Equal(nic.OperationalStatus == System.Net.NetworkInformation.OperationalStatus.Up, reported.Connected);
        }
    }

    [Fact]
    public void Controller_goes_online_on_a_connected_interface_and_offline_again()
    {
        var provider = new LaNetworkInterfacesProvider();
        // Loopback is passed as an additional type, so a loopback adapter is among those the
        // chosen one can come from.
        var interfaces = new NetworkInterfacesDataStore(provider, [NetworkInterface.InterfaceType.LOOPBACK]);
        NetworkInterfaceHelper.registerObserver(provider);
        try
        {
            // OrderBy on a bool puts Ethernet first, because false sorts before true. First throws
            // if no adapter is both enabled and connected.
            var chosen = interfaces.GetInterfaces().Where(i => i.Enabled && i.Connected)
                .OrderBy(i => i.Type != NetworkInterface.InterfaceType.ETHERNET).First();
            var controller = new LaAvdeccEntitiesControllerFactory().CreateAvdeccEntitiesController(35372);
            var manager = new ControllerOnlineStateManager(controller, interfaces);
            var events = new List<bool>();
            manager.OnlineStatusChanged += (_, online) => events.Add(online);

            manager.InterfaceId = chosen.Id;
            Assert.True(controller.IsOnline);
            Assert.NotEqual(0ul, controller.ControllerEntityId);

            // Clearing the interface must take the controller offline and reset its entity id. The
            // events must be exactly one true followed by one false.
            manager.InterfaceId = null;
            Assert.False(controller.IsOnline);
            Assert.Equal(0ul, controller.ControllerEntityId);
            Assert.Equal([true, false], events);
        }
        finally
        {
            // Unregistering in finally keeps the observer from staying registered after a failed
            // assertion.
            NetworkInterfaceHelper.unregisterObserver(provider);
        }
    }
}
