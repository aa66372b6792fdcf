/*
 * Builds two graphs of diagram nodes keyed by clock identity, one for AVB interface index 0
 * (primary) and one for index 1 (secondary). Both are rebuilt when the controller's device
 * collection changes, and one is rebuilt when one of its own entities reports an as-path change.
 * Each rebuild creates talker and listener entities first, then links each entity to its peer
 * along its as-path, adding switch nodes named by a vendor lookup in an embedded OUI table. Error
 * counters for the selected error type are written onto entities after each rebuild, when the
 * selection changes, and when the error service reports a change. After a collection change, the
 * depth of each graph is sent to analytics.
 */
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using Model;
using Model.Analytics;
using Model.Controller;
using Model.Counters;
using NLog;
using Sentry;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using ViewModels.Network.Diagram;
using ViewModels.Services.Interfaces;
using ViewModels.Utils;

namespace ViewModels.Services
{
  public partial class NetworkDiagramService : ObservableObject, INetworkDiagramService
  {
    private readonly IControllerService _controllerService;
    private readonly IErrorCountersService _errorCountersService;
    private readonly IAnalyticsService _analyticsService;
    private readonly Logger _logger = LogManager.GetCurrentClassLogger();
    /// <summary>
    /// Guards only the swap and copy of the two dictionary references; the DiagramDevice objects
    /// inside are shared with every copy handed out.
    /// </summary>
    private readonly object _syncLock = new();
    private Dictionary<ulong, DiagramDevice> _primaryDiagramDevices = new();
    private Dictionary<ulong, DiagramDevice> _secondaryDiagramDevices = new();

    [ObservableProperty]
    private ErrorType? _selectedErrorType;

    /// <summary>
    /// The getter returns a shallow copy, so callers can enumerate it while a rebuild replaces the
    /// field, and counters written on its entities still reach the live nodes.
    /// </summary>
    public Dictionary<ulong, DiagramDevice> PrimaryDiagramDevices { get { lock (_syncLock) { return new(_primaryDiagramDevices); } } private set { lock (_syncLock) { _primaryDiagramDevices = value; OnPropertyChanged(nameof(PrimaryDiagramDevices)); } } }
    public Dictionary<ulong, DiagramDevice> SecondaryDiagramDevices { get { lock (_syncLock) { return new(_secondaryDiagramDevices); } } private set { lock (_syncLock) { _secondaryDiagramDevices = value; OnPropertyChanged(nameof(SecondaryDiagramDevices)); } } }

    public NetworkDiagramService(IControllerService controllerService, IErrorCountersService errorCountersService, IAnalyticsService countlyInfoService)
    {
      _controllerService = controllerService;
      _errorCountersService = errorCountersService;
      _analyticsService = countlyInfoService;

      // The primary graph is rebuilt and measured before the secondary one starts, and each
      // diameter is read back from the property just assigned.
      _controllerService.DeviceCollectionChanged += async (s, e) =>
      {
        _logger.Debug("Updating primary diagram devices");
        await UpdatePrimaryDiagramDevices();
        _analyticsService.CollectPrimaryNetworkDiameter(GetNetworkDiameter(PrimaryDiagramDevices));
        _logger.Debug("Updating secondary diagram devices");
        await UpdateSecondaryDiagramDevices();
        _analyticsService.CollectSecondaryNetworkDiameter(GetNetworkDiameter(SecondaryDiagramDevices));
      };

      _errorCountersService.ErrorForEntityChanged += (s, e) =>
      {
        _logger.Debug("Error for entity changed");
        // With no error type selected, a non-null event type never matches, so nothing is updated;
        // otherwise only the first entity with that EntityId in each graph is refreshed.
        if (e.ErrorType == SelectedErrorType)
        {
          if (PrimaryDiagramDevices.Values.FirstOrDefault(d => d is DiagramEntity entity && entity.EntityId == e.EntityId) is DiagramEntity primaryEntity)
          {
            SetErrorCounter(primaryEntity);
          }

          if (SecondaryDiagramDevices.Values.FirstOrDefault(d => d is DiagramEntity entity && entity.EntityId == e.EntityId) is DiagramEntity secondaryEntity)
          {
            SetErrorCounter(secondaryEntity);
          }
        }
      };
    }

    private void SetErrorCounters(Dictionary<ulong, DiagramDevice> devices)
    {
      foreach (var entity in devices.Values.OfType<DiagramEntity>())
      {
        SetErrorCounter(entity);
      }
    }

    /// <summary>
    /// With no selection the counter is left untouched and keeps its last value.
    /// </summary>
    private void SetErrorCounter(DiagramEntity entity)
    {
      if (SelectedErrorType != null)
      {
        entity.ErrorCounter = _errorCountersService.GetErrorCounterForEntity(entity.EntityId, SelectedErrorType.Value);
      }
    }

    /// <summary>
    /// Invoked by the ObservableProperty-generated setter, so every entity in both graphs is
    /// refreshed on each selection change.
    /// </summary>
    partial void OnSelectedErrorTypeChanged(ErrorType? value)
    {
      SetErrorCounters(PrimaryDiagramDevices);
      SetErrorCounters(SecondaryDiagramDevices);
    }

    /// <summary>
    /// Entities from earlier rebuilds stay subscribed, so a graph is rebuilt only when the sender
    /// is the very instance stored under its clock identity; the primary graph is checked first.
    /// </summary>
    private async void EntityAsPathChangedAsync(object? sender, EventArgs e)
    {
      _logger.Debug("Entity as path changed");
      if (sender is DiagramEntity diagramEntity && PrimaryDiagramDevices.TryGetValue(diagramEntity.ClockIdentity, out var device) && diagramEntity == device)
      {
        _logger.Debug("Updating primary diagram devices");
        await UpdatePrimaryDiagramDevices();
      }
      else if (sender is DiagramEntity diagramEntity2 && SecondaryDiagramDevices.TryGetValue(diagramEntity2.ClockIdentity, out var device2) && diagramEntity2 == device2)
      {
        _logger.Debug("Updating secondary diagram devices");
        await UpdateSecondaryDiagramDevices();
      }
    }

    private async Task UpdatePrimaryDiagramDevices()
    {
      PrimaryDiagramDevices = await GenerateDiagramEntities(0);
    }

    private async Task UpdateSecondaryDiagramDevices()
    {
      SecondaryDiagramDevices = await GenerateDiagramEntities(1);
    }

    /// <summary>
    /// Runs in two passes so that the peer linking can find every talker or listener node, whatever
    /// order the devices come in.
    /// </summary>
    private async Task<Dictionary<ulong, DiagramDevice>> GenerateDiagramEntities(ushort avbInterfaceIndex)
    {
      var devices = new Dictionary<ulong, DiagramDevice>();

      var listOfDevices = _controllerService.GetDevices(true)
          .Where(d => d.AvbInterfaces.ContainsKey(avbInterfaceIndex));

      // Init diagram entities
      foreach (var device in listOfDevices)
      {
        var diagramDevice = CreateDiagramEntity(device, avbInterfaceIndex);
        if (diagramDevice != null)
        {
          // A second device with the same clock identity replaces the first.
          devices[diagramDevice.ClockIdentity] = diagramDevice;
        }
      }

      // Bind as path
      foreach (var device in listOfDevices)
      {
        var avbInterface = device.AvbInterfaces[avbInterfaceIndex];
        var deviceEntity = devices.GetValueOrDefault(avbInterface.ClockIdentity) as DiagramEntity;
        if (deviceEntity != null && !deviceEntity.IsPtpGrandLeader)
        {
          var asPath = avbInterface.AsPath;
          if (asPath.Count > 0)
          {
            // Starts at the second-to-last as-path element; for [GL, S1, S2, X] index 2 picks S2,
            // and if S2 is the entity's InternalSwitchEntityId it steps back to S1. A resulting
            // index of -1 yields no peer.
            int index = asPath.Count - 2;
            if (asPath[index] == deviceEntity.InternalSwitchEntityId)
            {
              index--;
            }
            deviceEntity.Peer = await GetPeerOrCreateSwitchAsync(avbInterface.AsPath, index, devices);
          }
        }
      }

      SetErrorCounters(devices);

      return devices;
    }

    /// <summary>
    /// Walks the as-path backwards from index, stopping at the first node already in the dictionary
    /// or after index 0. Each unknown hop becomes a DiagramSwitch whose peer is the next hop toward
    /// index 0, and the switch at index 0 is marked grand leader.
    /// </summary>
    private async Task<DiagramDevice?> GetPeerOrCreateSwitchAsync(List<ulong> asPath, int index, Dictionary<ulong, DiagramDevice> devices)
    {
      if (index < 0)
      {
        return null;
      }

      ulong peerId = asPath[index];

      if (devices.TryGetValue(peerId, out var peer))
      {
        return peer;
      }
      else
      {
        string vendor = await MapClockIdentityToVendorName(peerId);
        var switchDevice = new DiagramSwitch(vendor);
        // Registered before recursing, so later devices whose paths cross this hop reuse the same
        // node.
        devices[peerId] = switchDevice;
        switchDevice.Peer = await GetPeerOrCreateSwitchAsync(asPath, index - 1, devices);
        switchDevice.IsPtpGrandLeader = index == 0;
        return switchDevice;
      }
    }

    /// <summary>
    /// Returns null when the interface is absent or the device is neither talker nor listener, and
    /// such devices are left out of the graph.
    /// </summary>
    private DiagramEntity? CreateDiagramEntity(IDevice device, ushort avbInterfaceIndex)
    {
      DiagramEntity? diagramEntity = null;
      if (device.AvbInterfaces.TryGetValue(avbInterfaceIndex, out var avbInterface))
      {
        if (device.IsListener && device.IsTalker)
        {
          diagramEntity = new DiagramTalkerListener(device, avbInterfaceIndex);
        }
        else if (device.IsListener)
        {
          diagramEntity = new DiagramListener(device, avbInterfaceIndex);
        }
        else if (device.IsTalker)
        {
          diagramEntity = new DiagramTalker(device, avbInterfaceIndex);
        }

        if (diagramEntity == null)
        {
          return null;
        }

        diagramEntity.AsPathChanged += EntityAsPathChangedAsync;

        // With zero propagation delay and a path that does not end in the entity's own clock
        // identity, a path of one or two elements makes it grand leader, and the second-to-last
        // hop is kept as InternalSwitchEntityId so the peer walk can skip it.
        if (avbInterface.PropagationDelay == 0 && avbInterface.AsPath.Count > 0 && avbInterface.AsPath[^1] != diagramEntity.ClockIdentity)
        {
          diagramEntity.IsPtpGrandLeader = avbInterface.AsPath.Count <= 2;
          if (avbInterface.AsPath.Count > 1)
          {
            diagramEntity.InternalSwitchEntityId = avbInterface.AsPath[^2];
          }
        }
        else
        {
          // Otherwise only a single-element path, meaning the entity itself, makes it grand
          // leader.
          diagramEntity.IsPtpGrandLeader = avbInterface.AsPath.Count == 1;
        }
      }

      return diagramEntity;
    }

    /// <summary>
    /// Runs a depth-first walk over Neighbors from every node, each with its own visited set, and
    /// returns the most nodes on any walked path. An empty graph gives 0 and a lone node gives 1,
    /// so the result counts nodes rather than links.
    /// </summary>
    private int GetNetworkDiameter(Dictionary<ulong, DiagramDevice> diagramDevices)
    {
      int maxDiameter = 0;

      foreach (var kvp in diagramDevices)
      {
        var visited = new HashSet<DiagramDevice>();
        var stack = new Stack<Tuple<DiagramDevice, List<DiagramDevice>>>();

        stack.Push(new Tuple<DiagramDevice, List<DiagramDevice>>(kvp.Value, new List<DiagramDevice>()));
        while (stack.Count > 0)
        {
          var tuple = stack.Pop();
          var current = tuple.Item1;
          var path = tuple.Item2;

          if (!visited.Contains(current))
          {
            visited.Add(current);
            path.Add(current);
            if (path.Count > maxDiameter)
            {
              maxDiameter = path.Count;
            }

            foreach (var neighbor in current.Neighbors)
            {
              if (!visited.Contains(neighbor))
              {
                // Each push carries its own copy of the path so sibling branches do not share one
                // list.
                stack.Push(new Tuple<DiagramDevice, List<DiagramDevice>>(neighbor, new List<DiagramDevice>(path)));
              }
            }
          }
        }
      }
      return maxDiameter;
    }

    /// <summary>
    /// Returns the "oui_24" table from the embedded JSON, or null when the resource cannot be read
    /// (reported to Sentry) or the table is absent.
    /// </summary>
    private static async Task<Dictionary<string, string>?> InitOui24Async()
    {
      string jsonString;
      try
      {
        jsonString = await ResourcesUtils.ReadTextResourceAsync(Assembly.GetExecutingAssembly(), "Utils.oui.json");
      }
      catch (System.IO.IOException e)
      {
        SentrySdk.CaptureException(e);
        return null;
      }

      var ouiTables = JsonSerializer.Deserialize<Dictionary<string, Dictionary<string, string>>>(jsonString);

      if (ouiTables != null && ouiTables.TryGetValue("oui_24", out var oui24Dict))
      {
        return oui24Dict;
      }

      return null;
    }

    /// <summary>
    /// The default Lazy mode runs the loader once per process; every caller awaits the same task,
    /// and a null result stays cached.
    /// </summary>
    private static readonly Lazy<Task<Dictionary<string, string>?>> _oui24 = new(InitOui24Async);

    private async Task<string> MapClockIdentityToVendorName(ulong clockIdentity)
    {
      string vendor = string.Empty;
      // Convert the number to string format
      string prefix = $"0x{clockIdentity:X16}".Substring(0, 8);

      var oui24 = await _oui24.Value;
      if (oui24 != null && oui24.TryGetValue(prefix, out var companyName))
      {
        vendor = companyName;
      }

      return vendor;
    }
  }
}
