namespace ViewModels.DialogsAndWindows;

/// <summary>
/// Lists the devices that cannot run the chosen sampling rate.
/// </summary>
public interface ISamplingRateNotCompliantDevicesDialogViewModel : ITorvimexBaseDialogViewModel
{
}
