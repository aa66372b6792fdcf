using System;

namespace ViewModels.Network;

/// <summary>
/// The network status view: errors and the diagram.
/// </summary>
public interface INetworkStatusViewModel
{
    /// <summary>
    /// Raised when the user asks to switch between the status and configuration views.
    /// </summary>
    event EventHandler? ViewToggled;
}
