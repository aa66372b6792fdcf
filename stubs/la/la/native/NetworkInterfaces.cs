// Stands in for the native AVDECC controller library: this machine's network interfaces and their changes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;

namespace la.native {

/// <summary>
/// Lists this machine's network interfaces and tells registered observers when they appear, disappear or
/// change (address changes of the operating system trigger a new comparison).
/// </summary>
internal static class NetworkInterfaces {
  private static readonly object _lock = new object();
  private static readonly List<la.networkInterface.NetworkInterfaceHelper.Observer> _observers = new List<la.networkInterface.NetworkInterfaceHelper.Observer>();
  private static Dictionary<string, NetworkInterface> _known = new Dictionary<string, NetworkInterface>();
  private static bool _watching;

  /// <summary>
  /// The interfaces as they are now.
  /// </summary>
  public static Dictionary<string, NetworkInterface> Enumerate() {
    var result = new Dictionary<string, NetworkInterface>();
    foreach (var nic in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces()) {
      var type = nic.NetworkInterfaceType switch {
        NetworkInterfaceType.Loopback => la.networkInterface.Interface.Type.Loopback,
        NetworkInterfaceType.Wireless80211 => la.networkInterface.Interface.Type.WiFi,
        _ => la.networkInterface.Interface.Type.Ethernet,
      };
      var mac = nic.GetPhysicalAddress().GetAddressBytes();
      result[nic.Id] = new NetworkInterface {
        Id = nic.Id,
        Description = nic.Description,
        Alias = nic.Name,
        MacAddress = mac.Length == 6 ? mac : new byte[6],
        Type = type,
        IsEnabled = nic.OperationalStatus != OperationalStatus.NotPresent,
        IsConnected = nic.OperationalStatus == OperationalStatus.Up,
        IsVirtual = type != la.networkInterface.Interface.Type.Loopback && mac.Length != 6,
        IPAddresses = nic.GetIPProperties().UnicastAddresses.Select(a => a.Address).ToList(),
      };
    }
    return result;
  }

  /// <summary>
  /// The interface with this id, or null.
  /// </summary>
  public static NetworkInterface? Find(string id) {
    return Enumerate().TryGetValue(id, out var found) ? found : null;
  }

  /// <summary>
  /// Adds an observer and reports every current interface to it as added.
  /// </summary>
  public static void Register(la.networkInterface.NetworkInterfaceHelper.Observer observer) {
    List<NetworkInterface> current;
    lock (_lock) {
      if (!_watching) {
        _known = Enumerate();
        NetworkChange.NetworkAddressChanged += (_, _) => Refresh();
        NetworkChange.NetworkAvailabilityChanged += (_, _) => Refresh();
        _watching = true;
      }
      _observers.Add(observer);
      current = _known.Values.ToList();
    }
    foreach (var ifce in current) {
      observer.onInterfaceAdded(Wrap(ifce));
    }
  }

  /// <summary>
  /// Removes an observer.
  /// </summary>
  public static void Unregister(la.networkInterface.NetworkInterfaceHelper.Observer observer) {
    lock (_lock) {
      _observers.Remove(observer);
    }
  }

  /// <summary>
  /// Compares the interfaces with the last known ones and reports the differences.
  /// </summary>
  public static void Refresh() {
    Dictionary<string, NetworkInterface> before, now;
    List<la.networkInterface.NetworkInterfaceHelper.Observer> observers;
    lock (_lock) {
      before = _known;
      now = Enumerate();
      _known = now;
      observers = _observers.ToList();
    }
    foreach (var observer in observers) {
      foreach (var gone in before.Values.Where(i => !now.ContainsKey(i.Id))) {
        observer.onInterfaceRemoved(Wrap(gone));
      }
      foreach (var ifce in now.Values) {
        if (!before.TryGetValue(ifce.Id, out var old)) {
          observer.onInterfaceAdded(Wrap(ifce));
          continue;
        }
        if (old.IsEnabled != ifce.IsEnabled) {
          observer.onInterfaceEnabledStateChanged(Wrap(ifce), ifce.IsEnabled);
        }
        if (old.IsConnected != ifce.IsConnected) {
          observer.onInterfaceConnectedStateChanged(Wrap(ifce), ifce.IsConnected);
        }
        if (old.Alias != ifce.Alias) {
          observer.onInterfaceAliasChanged(Wrap(ifce), ifce.Alias);
        }
        if (!old.IPAddresses.SequenceEqual(ifce.IPAddresses)) {
          observer.onInterfaceIPAddressInfosChanged(Wrap(ifce), new la.networkInterface.IPAddressInfos(NativeHandles.Own(ifce.IPAddresses), true));
        }
      }
    }
  }

  private static la.networkInterface.Interface Wrap(NetworkInterface ifce) {
    return new la.networkInterface.Interface(NativeHandles.Own(ifce), true);
  }
}

}
