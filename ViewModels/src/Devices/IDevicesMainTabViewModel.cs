namespace ViewModels.Devices;

/// <summary>
/// The devices tab: names, configurations, clocks, sampling rate and firmware.
/// </summary>
public interface IDevicesMainTabViewModel : IAppTab
{
}
