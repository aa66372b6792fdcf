namespace ControllerService;

/// <summary>
/// Interface selection and online state of the primary (0) and secondary (1) controller.
/// </summary>
public interface IRedundantControllerOnlineStateManager
{
    /// <summary>Raised when a controller goes online or offline.</summary>
    event EventHandler<ControllerOnlineStatusState>? OnlineStatusChanged;

    /// <summary>Raised when the interface id of a controller changes.</summary>
    event EventHandler<ControllerInterfacesIdState>? InterfaceIdChanged;

    /// <summary>Number of controllers.</summary>
    uint InterfacesCount { get; }

    /// <summary>Sets the interface id of each controller index in the dictionary.</summary>
    void SetInterfacesId(Dictionary<uint, string> interfacesId);

    /// <summary>Sets the interface id of one controller.</summary>
    void SetInterfaceId(uint index, string interfaceId);

    /// <summary>Interface id of one controller, null when none is chosen.</summary>
    string? GetInterfaceId(uint index);

    /// <summary>True while the controller at this index is online.</summary>
    bool IsInterfaceOnline(uint index);
}
