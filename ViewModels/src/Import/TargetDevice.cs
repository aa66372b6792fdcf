/*
 * Represents an import device that mirrors a live IDevice. It copies fixed attributes once at
 * construction, then follows the device's PropertyChanged events to keep Name, IsIdentifying and
 * IsOnline current. Online changes are forwarded to a SavedDevice counterpart. IsError combines
 * the online flag with whether NotifyConnectionChanged has supplied a connection, so both paths
 * raise it.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Model;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace ViewModels.Import
{
    public partial class TargetDevice : ImportDevice
    {
        /// <summary>
        /// Stays null when the instance is built with only an id, and Identify handles that case.
        /// </summary>
        private IDevice _device = null!;
        private bool _isOnline;

        [ObservableProperty]
        private bool _isIdentifying;

        protected ImportConnection? _connection;

        public bool IsOnline => _isOnline;

        public bool HasConnection => _connection != null;

        public bool CanIdentify => IsOnline;

        /// <summary>
        /// True only when a connection has been supplied but the device is offline.
        /// </summary>
        public bool IsError => HasConnection && !IsOnline;

        public bool IsVirtual { get; private set; }

        public ulong EntityModelId { get; internal set; }

        public void SetOnline(IDevice device)
        {
            // The old device is detached first so it can no longer push stale values into this
            // object.
            if (_device != null)
            {
                _device.PropertyChanged -= CoreDevicePropertyChanged;
            }

            _device = device;
            Name = device.Name;
            EntityModelId = device.EntityModelId;
            // Marks the device online without reading device.IsOnline, and later PropertyChanged
            // events correct the value.
            SetOnlineState(isOnline: true);

            if (Counterpart is SavedDevice savedDevice)
            {
                savedDevice.NotifyCounterpartOnlineChanged(isCounterpartOnline: true);
            }

            // Subscribing after the state is copied keeps events from arriving before Name and
            // EntityModelId are set.
            device.PropertyChanged += CoreDevicePropertyChanged;
        }

        public Task Identify()
        {
            // Returns a completed task when no device is attached, so callers can always await.
            return _device?.Identify() ?? Task.CompletedTask;
        }

        private void CoreDevicePropertyChanged(object? sender, EventArgs e)
        {
            // Each event re-copies all three values whatever property changed. Senders that are
            // not IDevice are ignored.
            if (sender is IDevice device)
            {
                Name = device.Name;
                IsIdentifying = device.IsIdentifying;
                SetOnlineState(isOnline: device.IsOnline);

                if (Counterpart is SavedDevice savedDevice)
                {
                    // The counterpart is notified on every event, even when the online value did
                    // not change.
                    savedDevice.NotifyCounterpartOnlineChanged(isCounterpartOnline: device.IsOnline);
                }
            }
        }

        /// <summary>
        /// IsError and CanIdentify depend on IsOnline, so they are raised only when the online value
        /// actually changed.
        /// </summary>
        private void SetOnlineState(bool isOnline)
        {
            if (SetProperty(ref _isOnline, isOnline, nameof(IsOnline)))
            {
                OnPropertyChanged(nameof(IsError));
                OnPropertyChanged(nameof(CanIdentify));
            }
        }

        public void NotifyConnectionChanged(ImportConnection connection)
        {
            // Raises both properties unconditionally, because IsError depends on the connection as
            // well as on the online state.
            _connection = connection;

            OnPropertyChanged(nameof(HasConnection));
            OnPropertyChanged(nameof(IsError));
        }

        protected override bool SetCounterpart(ImportDevice? counterpart)
        {
            if (base.SetCounterpart(counterpart))
            {
                return true;
            }

            return false;
        }

        private bool CalculateIsRedundant(IDevice device)
        {
            // The device counts as redundant when at least one input or output stream has a
            // redundant stream.
            return device.OutputAudioStreams.Any(s => s.GetRedundantStream() != null) ||
                   device.InputAudioStreams.Any(s => s.GetRedundantStream() != null);
        }

        public TargetDevice(ulong id) : base(id)
        {
        }

        public TargetDevice(IDevice device)
            : base(device.EntityId)
        {
            Vendor = device.Vendor;
            Type = device.Type;
            IsRedundant = CalculateIsRedundant(device);
            // Uses the first AVB interface's MAC address, or the default value when the device has
            // no interfaces.
            MacAddress = device.AvbInterfaces.Values.FirstOrDefault()?.MacAddress ?? default;
            EntityModelId = device.EntityModelId;
            IsVirtual = device.IsVirtual;
            // Runs last, after the fixed attributes are set, because it subscribes to live
            // updates.
            SetOnline(device);
        }
    }
}
