/*
 * Links one SavedDevice to one TargetDevice and keeps a combined IsError flag for the pair. The
 * constructor registers the connection with both devices, subscribes to their PropertyChanged
 * events and computes the flag once. After that, the flag is recomputed only when either device
 * raises a change named IsError. SeverConnection clears the registration on both devices.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System.CodeDom.Compiler;
using System.ComponentModel;

namespace ViewModels.Import
{
    public partial class ImportConnection : ObservableObject
    {

        public ImportConnection(SavedDevice savedDevice, TargetDevice targetDevice)
        {
            SavedDevice = savedDevice;
            TargetDevice = targetDevice;

            // Registration comes first; inside SavedDevice.NotifyConnectionChanged the saved
            // device starts watching this connection's target for IsOnline changes.
            SavedDevice.NotifyConnectionChanged(this);
            TargetDevice.NotifyConnectionChanged(this);

            savedDevice.PropertyChanged += DevicePropertyChanged;
            targetDevice.PropertyChanged += DevicePropertyChanged;

            UpdateState();
        }

        private void DevicePropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // nameof(IsError) gives the string "IsError", matching the devices' own IsError
            // properties. Other changes, such as IsOnline alone, do not recompute here.
            if (e.PropertyName == nameof(IsError))
            {
                UpdateState();
            }
        }

        public SavedDevice SavedDevice { get; }

        public TargetDevice TargetDevice { get; }

        [ObservableProperty] private bool _isError;

        public void SeverConnection()
        {
            SavedDevice.NotifyConnectionChanged(null);
            TargetDevice.NotifyConnectionChanged(null);
        }

        private void UpdateState()
        {
            // A target that is offline makes the connection an error even when neither device
            // reports one. For example, IsError false on both devices with IsOnline false gives
            // true.
            IsError = TargetDevice.IsError || SavedDevice.IsError || !TargetDevice.IsOnline;
        }
    }
}
