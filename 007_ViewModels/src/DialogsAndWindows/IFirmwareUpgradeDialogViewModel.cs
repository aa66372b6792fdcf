using System.ComponentModel;
using ViewModels.CommonObservables;

namespace ViewModels.DialogsAndWindows;

/// <summary>
/// The firmware upgrade dialog of one device.
/// </summary>
public interface IFirmwareUpgradeDialogViewModel
{
    /// <summary>
    /// The device to upgrade.
    /// </summary>
    ObservableDevice Device { get; }

    /// <summary>
    /// Handler of the dialog window's closing; cancels the close while an upgrade runs.
    /// </summary>
    void OnClosing(object? sender, CancelEventArgs e);
}
