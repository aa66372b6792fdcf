namespace ControllerServiceModel.Datastore.Interfaces;

/// <summary>
/// Keeps one controller online on its chosen network interface.
/// </summary>
public interface IControllerOnlineStateManager
{
    /// <summary>Raised with the new id when the interface id changes.</summary>
    event EventHandler<string?>? InterfaceIdChanged;

    /// <summary>Raised with the new state when the controller goes online or offline.</summary>
    event EventHandler<bool>? OnlineStatusChanged;

    /// <summary>True while the controller is online.</summary>
    bool IsOnline { get; }

    /// <summary>Chosen interface id; setting it moves the controller to that interface.</summary>
    string? InterfaceId { get; set; }

    /// <summary>Takes the controller offline.</summary>
    void SetOffline();
}
