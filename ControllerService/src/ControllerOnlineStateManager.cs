using ControllerService.Datastore;
using ControllerServiceModel.Datastore.Interfaces;
using ControllerServiceModel.Datastore.Model;
using ControllerServiceModel.Exceptions;
using NLog;
using System;

namespace ControllerService
{
    /// <summary>
    /// Controller online state manager implementation
    /// </summary>
    public class ControllerOnlineStateManager : IControllerOnlineStateManager
    {
        /// <summary>
        /// Online state is always read from this object and never cached here.
        /// </summary>
        private readonly IOnlineStatus _onlineStatusObject;
        private string? _interfaceId;

        private readonly INetworkInterfacesDataStore _networkInterfacesDataStore;

        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Event raised whenever controller interface id changed
        /// </summary>
        public event EventHandler<string?>? InterfaceIdChanged;
        /// <summary>
        /// Event raised whenever controller online status changes
        /// </summary>
        public event EventHandler<bool>? OnlineStatusChanged;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="objectToManage">Controller online status interface</param>
        public ControllerOnlineStateManager(IOnlineStatus objectToManage, INetworkInterfacesDataStore networkInterfacesDataStore)
        {
            _networkInterfacesDataStore = networkInterfacesDataStore;
            // All three events re-check only the selected interface id, whichever adapter actually
            // changed.
            _networkInterfacesDataStore.InterfaceAdded += OnInterfaceAdded;
            _networkInterfacesDataStore.InterfaceRemoved += OnInterfaceRemoved;
            _networkInterfacesDataStore.InterfaceChanged += OnInterfaceChanged;
            _onlineStatusObject = objectToManage;
        }

        ~ControllerOnlineStateManager()
        {
            // Detaches the handlers attached in the constructor.
            _networkInterfacesDataStore.InterfaceAdded -= OnInterfaceAdded;
            _networkInterfacesDataStore.InterfaceRemoved -= OnInterfaceRemoved;
            _networkInterfacesDataStore.InterfaceChanged -= OnInterfaceChanged;
        }

        private void NotifyInterfacesIdStateChanged()
        {
            InterfaceIdChanged?.Invoke(this, _interfaceId);
        }

        private void NotifyOnlineStatusChanged()
        {
            OnlineStatusChanged?.Invoke(this, IsOnline);
        }

        /// <summary>
        /// Handles net interface changes, updates online status of the controller
        /// </summary>
        private void HandleChange()
        {
            // With no interface chosen, the controller never goes online.
            if (_interfaceId == null)
            {
                return;
            }
            var networkInterface = _networkInterfacesDataStore.GetInterface(_interfaceId);
            // To be online, the adapter must be present, enabled and connected. Losing any of the
            // three takes the controller offline.
            if (IsOnline) // manager is online - if net if disappears or is is offline on the manager to offline
            {
                // no net if, net if disabled or net if not connected
                if (networkInterface == null || !networkInterface.Enabled || !networkInterface.Connected)
                {
                    SetOffline();
                }
            }
            else // manager is offline, on net if revival bring the manager to operational state
            {
                if (networkInterface != null && networkInterface.Enabled && networkInterface.Connected)
                {
                    SetOnline();
                }
            }
        }

        /// <summary>
        /// Called when new network interface is added
        /// </summary>
        /// <param name="networkInterface">New interface</param>
        public void OnInterfaceAdded(object? sender, NetworkInterface networkInterface)
        {
            HandleChange();
        }

        /// <summary>
        /// Called when new network interface is removed
        /// </summary>
        /// <param name="networkInterface">Removed interface</param>
        public void OnInterfaceRemoved(object? sender, NetworkInterface networkInterface)
        {
            HandleChange();
        }

        /// <summary>
        /// Called when new network interface is changed
        /// </summary>
        /// <param name="networkInterface">New interface</param>
        public void OnInterfaceChanged(object? sender, NetworkInterface networkInterface)
        {
            HandleChange();
        }

        /// <summary>
        /// indicates whether controller is currently online
        /// </summary>
        public virtual bool IsOnline { get { return _onlineStatusObject.IsOnline; } }

        /// <summary>
        /// Controller interface id which should be used for IEEE 1722 communication
        /// </summary>
        public virtual string? InterfaceId
        {
            get
            {
                return _interfaceId;
            }
            set
            {
                if (_interfaceId != value)
                {
                    _logger.Debug($"setInterfaceId {value ?? "NULL"}");

                    _interfaceId = value;

                    NotifyInterfacesIdStateChanged();

                    // Going offline first makes the HandleChange below bind SetOnline to the new
                    // id. If that adapter is up, the controller comes back online on it.
                    if (IsOnline) // switching interface after coming online move back to offline
                    {
                        SetOffline();
                    }
                    // controller is offline - maybe is enabled after interface id change
                    HandleChange();
                }
                else if (!IsOnline)
                {
                    // Setting the same id again while offline retries going online.
                    HandleChange();
                }
            }
        }

        /// <summary>
        /// Moves controller to online state, if possible (network interface with interface id exits and is connected)
        /// </summary>
        protected virtual void SetOnline()
        {
            _logger.Info("Set Controller ONLINE");
            if (_interfaceId != null)
            {
                // The prior state decides whether to notify. The event carries IsOnline read after
                // the attempt, so listeners see false if the controller failed to start.
                var wasOnline = _onlineStatusObject.IsOnline;

                try
                {
                    // A failure is swallowed. The controller stays offline until the next
                    // interface event or id assignment retries.
                    _onlineStatusObject.SetOnline(_interfaceId);
                }
                catch (AvdeccControllerException)
                {
                    // controller not available
                }

                if (!wasOnline)
                {
                    NotifyOnlineStatusChanged();
                }
            }
        }

        /// <summary>
        /// Moves controller to offline state if is online
        /// </summary>
        public void SetOffline()
        {
            _logger.Info("Set primary Controller offline");
            // Does nothing, and raises no event, if already offline.
            if (_onlineStatusObject.IsOnline)
            {
                _onlineStatusObject.SetOffline();
                NotifyOnlineStatusChanged();
            }
        }

    }
}
