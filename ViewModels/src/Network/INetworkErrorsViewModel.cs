using System;

namespace ViewModels.Network;

/// <summary>
/// The list of network errors.
/// </summary>
public interface INetworkErrorsViewModel
{
    /// <summary>
    /// Raised when the user asks to switch between the status and configuration views.
    /// </summary>
    event EventHandler? ViewToggled;
}
