/*
 * Represents a saved device on the import side that can be paired with a TargetDevice counterpart
 * and joined to it through an ImportConnection. The counterpart is built either from this device's
 * own fields or from a live IDevice, and then both sides are linked. The connection set through
 * NotifyConnectionChanged drives HasConnection and IsError. A handler on the connection's target
 * re-raises IsError when that target's IsOnline changes, so listeners such as ImportConnection can
 * recompute.
 */
using Model;
using Model.Controller;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;

namespace ViewModels.Import
{
    public class SavedDevice : ImportDevice
    {
        public HashSet<ulong> BoundTalkersId { get; init; } = [];

        public SavedDevice(ulong id) : base(id) { }

        private bool? _isCounterpartOnline;
        public bool? IsCounterpartOnline => _isCounterpartOnline;

        private ImportConnection? _connection;
        public bool HasConnection => _connection is not null;

        public bool IsWarning => false;
        /// <summary>
        /// True only while connected and the connection's target is offline. IsCounterpartOnline
        /// does not take part in this check.
        /// </summary>
        public bool IsError => _connection is not null && !_connection.TargetDevice.IsOnline;

        public ulong EntityModelId { get; internal set; }

        /// <summary>
        /// The offline counterpart reuses this device's Id and descriptive fields. SetCounterpart
        /// then links both ways and copies the target's IsOnline into IsCounterpartOnline.
        /// </summary>
        public TargetDevice CreateOfflineCounterpart()
        {
            var result = new TargetDevice(Id)
            {
                Name = Name,
                Vendor = Vendor,
                Type = Type,
                MacAddress = MacAddress,
                IsRedundant = IsRedundant,
                EntityModelId = EntityModelId
            };
            SetCounterpart(result);
            return result;
        }

        public TargetDevice CreateOnlineCounterpart(IDevice device)
        {
            var result = new TargetDevice(device);
            SetCounterpart(result);
            return result;
        }

        public void NotifyCounterpartOnlineChanged(bool isCounterpartOnline)
        {
            // SetProperty returns true only when the value actually changes, so IsWarning and
            // IsError are raised only on a real change.
            if (SetProperty(ref _isCounterpartOnline, isCounterpartOnline, nameof(IsCounterpartOnline)))
            {
                OnPropertyChanged(nameof(IsWarning));
                OnPropertyChanged(nameof(IsError));
            }
        }

        public void NotifyConnectionChanged(ImportConnection connection)
        {
            // Detaches from the previous target before switching, so a replaced connection no
            // longer raises IsError here. Passing null clears the connection.
            if (_connection is not null)
            {
                _connection.TargetDevice.PropertyChanged -= TargetPropertyChanged;
            }

            _connection = connection;

            if (_connection is not null)
            {
                _connection.TargetDevice.PropertyChanged += TargetPropertyChanged;
            }

            OnPropertyChanged(nameof(HasConnection));
            OnPropertyChanged(nameof(IsError));
        }

        private void TargetPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IDevice.IsOnline))
            {
                OnPropertyChanged(nameof(IsError));
            }
        }

        protected override bool SetCounterpart(ImportDevice? counterpart)
        {
            if (base.SetCounterpart(counterpart))
            {
                // Only a TargetDevice counterpart supplies online state. Other counterpart types
                // still raise IsWarning.
                if (counterpart is TargetDevice target)
                {
                    NotifyCounterpartOnlineChanged(target.IsOnline);
                }

                // Reached only when the counterpart actually changed. A repeated call with the
                // same counterpart returns false and raises nothing.
                OnPropertyChanged(nameof(IsWarning));
                return true;
            }
            return false;
        }
    }
}
