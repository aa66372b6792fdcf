using System;

namespace ViewModels.DialogsAndWindows;

/// <summary>
/// The dialog choosing the primary and secondary network interfaces; dispose it after closing.
/// </summary>
public interface IInterfaceSelectionDialogViewModel : IDisposable
{
    /// <summary>
    /// True when confirmed, false when cancelled, null while open.
    /// </summary>
    bool? Result { get; }
}
