namespace ControllerService;

/// <summary>
/// Network interface id chosen for the controller at index <paramref name="Index"/> (0 primary,
/// 1 secondary); null when none is chosen.
/// </summary>
public record ControllerInterfacesIdState(uint Index, string? InterfaceId);
