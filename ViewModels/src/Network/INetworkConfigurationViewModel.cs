using System;

namespace ViewModels.Network;

/// <summary>
/// The network configuration view.
/// </summary>
public interface INetworkConfigurationViewModel
{
    /// <summary>
    /// Raised when the user asks to switch between the status and configuration views.
    /// </summary>
    event EventHandler? ViewToggled;
}
