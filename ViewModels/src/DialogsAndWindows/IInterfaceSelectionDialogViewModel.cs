using System;

namespace ViewModels.DialogsAndWindows;

/// <summary>
/// The dialog choosing the primary and secondary network interfaces; dispose it after closing.
/// </summary>
public interface IInterfaceSelectionDialogViewModel : IDisposable
{
}
