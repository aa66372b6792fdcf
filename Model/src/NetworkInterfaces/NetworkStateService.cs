/*
 * Tracks which network interfaces the controller has selected as primary (index 0) and secondary
 * (index 1), and whether each is online. It learns this from controller events and passes it on as
 * InterfaceChanged and InterfaceStatusChanged. The selected ids are kept apart from the resolved
 * interfaces, so an id unknown at selection time can be resolved and announced once the interface
 * service reports a new collection. Until a selection event arrives, both interfaces are the
 * NotSelected sentinel. SetNetworkInterfaces only sends a request; local state changes only
 * through incoming events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Communication.Dto.Controller;
using Communication.Interfaces;
using Communication.Interfaces.Controller;
using Model.MessageCenter;

namespace Model.NetworkInterfaces;

public class NetworkStateService : INetworkStateService
{
    /// <summary>
    /// A shared sentinel that stands in for any id the interface service cannot resolve.
    /// </summary>
    public static readonly INetworkInterface _notSelectedNetworkInterface = NetworkInterface.NotSelected;

    private readonly INetworkInterfaceService _networkInterfaceService;
    private readonly IControllerNetworkStateAdapter _networkStateAdapter;
    private readonly IMessageCenterService _messageCenterService;

    /// <summary>
    /// Raw ids from the last selection events, kept even when the lookup failed, so
    /// InterfaceCollectionChanged can resolve them later.
    /// </summary>
    private string? _primaryInterfaceId;
    private string? _secondaryInterfaceId;

    private INetworkInterface _primaryInterface;
    private INetworkInterface _secondaryInterface;

    private bool _isPrimaryInterfaceOnline;
    private bool _isSecondaryInterfaceOnline;

    public NetworkStateService(INetworkInterfaceService networkInterfaceService,
        IControllerNetworkStateAdapter networkStateAdapter, IMessageCenterService messageCenterService)
    {
        _networkInterfaceService = networkInterfaceService;
        _networkStateAdapter = networkStateAdapter;
        _messageCenterService = messageCenterService;
        _primaryInterface = _notSelectedNetworkInterface;
        _secondaryInterface = _notSelectedNetworkInterface;

        // Subscribed in the constructor, apart from StartListening, so collection changes are
        // handled even before listening starts.
        networkInterfaceService.InterfaceCollectionChanged += InterfaceCollectionChanged;
    }

    public event EventHandler<InterfaceChangedEventArgs>? InterfaceChanged;

    public event EventHandler<InterfaceStatusChangedEventArgs>? InterfaceStatusChanged;

    public INetworkInterface PrimaryInterface => _primaryInterface;

    public INetworkInterface SecondaryInterface => _secondaryInterface;

    public bool IsPrimaryInterfaceOnline => _isPrimaryInterfaceOnline;

    public bool IsSecondaryInterfaceOnline => _isSecondaryInterfaceOnline;

    public void StartListening()
    {
        _networkStateAdapter.EventReceived += ControllerEventReceived;
        _networkStateAdapter.StartListening();
    }

    public void StopListening()
    {
        _networkStateAdapter.StopListening();
        _networkStateAdapter.EventReceived -= ControllerEventReceived;
    }

    public void SetNetworkInterfaces(INetworkInterface primaryInterface, INetworkInterface secondaryInterface)
    {
        // Keys 0 and 1 match the Index values used by selection and status events for primary and
        // secondary.
        _networkStateAdapter.SetNetworkInterfaces(new Dictionary<uint, string>
            {{0, primaryInterface.Id}, {1, secondaryInterface.Id}});
    }

    private void ControllerEventReceived(object? sender, ControllerEventReceivedEventArgs e)
    {
        if (e.Type == ControllerEventType.SelectionStateChanged)
            return;

        if (e.Type == ControllerEventType.SelectedInterfaceChanged)
        {
            var selectedInterfaceChangedEvent = e.SelectedInterfaceChangedEvent!;
            if (selectedInterfaceChangedEvent.Index == 0)
            {
                _primaryInterfaceId = selectedInterfaceChangedEvent.InterfaceId;
                // An id the service does not know yet resolves to the sentinel.
                _primaryInterface = _networkInterfaceService.GetInterfaceById(selectedInterfaceChangedEvent.InterfaceId) ?? _notSelectedNetworkInterface;

                //Only log well known primary interfaces, or ControllerEvent for "not selected interface"
                if (!_notSelectedNetworkInterface.Equals(_primaryInterface) || _primaryInterfaceId.Equals(_notSelectedNetworkInterface.Id))
                {
                    _messageCenterService.AddSelectedNetworkInterfaceMessage(_primaryInterface);
                }
            }
            else if (selectedInterfaceChangedEvent.Index == 1)
            {
                _secondaryInterfaceId = selectedInterfaceChangedEvent.InterfaceId;
                _secondaryInterface = _networkInterfaceService.GetInterfaceById(selectedInterfaceChangedEvent.InterfaceId) ?? _notSelectedNetworkInterface;
            }

            // Passes the lookup with the sentinel for an unknown id. Fires for any index, not
            // only 0 or 1.
            InterfaceChanged?.Invoke(this,
                new InterfaceChangedEventArgs(_networkInterfaceService.GetInterfaceById(selectedInterfaceChangedEvent.InterfaceId) ?? _notSelectedNetworkInterface,
                    selectedInterfaceChangedEvent.Index));
        }

        if (e.Type == ControllerEventType.OnlineStatusChanged)
        {
            var statusChangedEvent = e.StatusChangedEvent!;
            // Other indexes leave both flags unchanged but still raise InterfaceStatusChanged.
            if (statusChangedEvent.Index == 0)
                _isPrimaryInterfaceOnline = statusChangedEvent.IsOnline;
            else if (statusChangedEvent.Index == 1)
                _isSecondaryInterfaceOnline = statusChangedEvent.IsOnline;

            InterfaceStatusChanged?.Invoke(this,
                new InterfaceStatusChangedEventArgs(statusChangedEvent.Index, statusChangedEvent.IsOnline));
        }
    }

    private void InterfaceCollectionChanged(object? sender, NetworkInterfaceCollectionChangedEventArgs e)
    {
        var primary = e.UpdatedCollection.FirstOrDefault(i => i.Id == _primaryInterfaceId);
        // The != on interfaces compares references, so a new object for the same id, or a
        // previously unresolved id now found, counts as a change and is announced.
        if (primary != null && _primaryInterface != primary)
        {
            _primaryInterface = primary;
            InterfaceChanged?.Invoke(this, new InterfaceChangedEventArgs(primary, 0));
            // Logged after the event, in the same way as primary selections in
            // ControllerEventReceived; secondary changes below are not logged.
            _messageCenterService.AddSelectedNetworkInterfaceMessage(_primaryInterface);
        }

        var secondary = e.UpdatedCollection.FirstOrDefault(i => i.Id == _secondaryInterfaceId);
        if (secondary != null && _secondaryInterface != secondary)
        {
            _secondaryInterface = secondary;
            InterfaceChanged?.Invoke(this, new InterfaceChangedEventArgs(secondary, 1));
        }
    }
}
