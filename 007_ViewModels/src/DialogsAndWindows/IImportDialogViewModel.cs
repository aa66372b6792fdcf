using System;
using Model.Import;

namespace ViewModels.DialogsAndWindows;

/// <summary>
/// The dialog matching saved devices to devices on the network and applying the saved state.
/// </summary>
public interface IImportDialogViewModel
{
    /// <summary>
    /// Whether a saved device (first argument) may be matched to a target device (second argument).
    /// </summary>
    Func<object, object, bool> Predicate { get; }

    /// <summary>
    /// Whether the matches can be applied.
    /// </summary>
    bool CanApply { get; }

    /// <summary>
    /// Fills the dialog with the saved network state.
    /// </summary>
    void SetData(DeviceImportData data);

    /// <summary>
    /// Sorts the saved and target devices.
    /// </summary>
    void SortCollections();
}
