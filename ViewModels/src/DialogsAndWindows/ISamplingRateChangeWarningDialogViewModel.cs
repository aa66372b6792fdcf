namespace ViewModels.DialogsAndWindows;

/// <summary>
/// Warns that changing the sampling rate interrupts streams.
/// </summary>
public interface ISamplingRateChangeWarningDialogViewModel : ITorvimexBaseDialogViewModel
{
}
