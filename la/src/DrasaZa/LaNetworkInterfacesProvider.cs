/*
 * Receives network-interface callbacks as a la NetworkInterfaceHelper observer and republishes
 * them as .NET events that carry a NetworkInterface model. Each callback builds a fresh snapshot
 * from the Interface it is given, so subscribers receive the interface's current state rather than
 * the la object itself. Enabled, connected, alias and IP-address changes are logged and then all
 * raised as InterfaceChanged. Additions and removals have their own events.
 */
using System;
using System.Linq;

using la.networkInterface;

using ControllerService.Datastore;
using static la.networkInterface.NetworkInterfaceHelper;

using ControllerServiceModel.Datastore.Model;

namespace DrasaZa;

public class LaNetworkInterfacesProvider : NetworkInterfaceHelper.Observer, INetworkInterfacesProvider
{
    public event EventHandler<NetworkInterface>? InterfaceAdded;
    public event EventHandler<NetworkInterface>? InterfaceRemoved;
    public event EventHandler<NetworkInterface>? InterfaceChanged;

    private static readonly NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();

    /// <summary>
    /// Any value not listed maps to UNKNOWN rather than making the switch throw.
    /// </summary>
    private NetworkInterface.InterfaceType LaTypeToLocal(Interface.Type type) =>
        type switch
        {
            Interface.Type.Loopback => NetworkInterface.InterfaceType.LOOPBACK,
            Interface.Type.Ethernet => NetworkInterface.InterfaceType.ETHERNET,
            Interface.Type.WiFi => NetworkInterface.InterfaceType.WIFI,
            Interface.Type.AWDL => NetworkInterface.InterfaceType.AWDL,
            _ => NetworkInterface.InterfaceType.UNKNOWN
        };

    /// <summary>
    /// BitConverter.ToString writes each byte as two uppercase hex digits joined by hyphens, so the
    /// bytes 0x00, 0x1A, 0x2B become "00-1A-2B".
    /// </summary>
    private NetworkInterface CreateNetworkInterface(Interface ifce) => new
    (
      id: ifce.id,
      isVirtual: ifce.isVirtual,
      macAddress: BitConverter.ToString(ifce.macAddress.ToArray()),
      type: LaTypeToLocal(ifce.type),
      description: ifce.description)
    {
        Enabled = ifce.isEnabled,
        Connected = ifce.isConnected,
        Alias = ifce.@alias,

        IPAddresses = ifce.ipAddressInfos.Select(ipinfo => ipinfo.address.toString()).ToList().AsReadOnly()
    };

    public override void onInterfaceAdded(Interface intfc)
    {
        // The null-conditional invoke skips evaluating its arguments when there are no
        // subscribers, so no model is built in that case.
        InterfaceAdded?.Invoke(this, CreateNetworkInterface(intfc));
    }

    public override void onInterfaceRemoved(Interface intfc)
    {
        // A removal still produces a full snapshot taken from the departing interface.
        InterfaceRemoved?.Invoke(this, CreateNetworkInterface(intfc));
    }

    public override void onInterfaceEnabledStateChanged(Interface intfc, bool isEnabled)
    {
        _logger.Info("InterfaceEnabledStateChanged " + intfc.id + " " + ((isEnabled) ? "ENABLED" : "DISABLED"));
        InterfaceChanged?.Invoke(this, CreateNetworkInterface(intfc));
    }

    public override void onInterfaceConnectedStateChanged(Interface intfc, bool isConnected)
    {
        _logger.Info("InterfaceConnectedStateChanged " + intfc.id + " " + ((isConnected) ? "CONNECTED" : "DISCONNECTED"));
        InterfaceChanged?.Invoke(this, CreateNetworkInterface(intfc));
    }

    public override void onInterfaceAliasChanged(Interface intfc, string alias)
    {
        _logger.Info("onInterfaceAliasChanged " + intfc.id + " " + alias);
        InterfaceChanged?.Invoke(this, CreateNetworkInterface(intfc));
    }

    public override void onInterfaceIPAddressInfosChanged(Interface intfc, IPAddressInfos ipAddressInfos)
    {
        // These addresses come from the callback argument and feed only the log line. The event
        // payload reads intfc.ipAddressInfos through CreateNetworkInterface.
        var ips = ipAddressInfos.Select(i => i.address.toString()).ToList().AsReadOnly();
        _logger.Info("onInterfaceIPAddressInfosChanged " + intfc.id + " " + string.Join(", ",ips));
        InterfaceChanged?.Invoke(this, CreateNetworkInterface(intfc));
    }
}
