namespace ControllerService;

/// <summary>
/// Online state of the controller at index <paramref name="Index"/> (0 primary, 1 secondary).
/// </summary>
public record ControllerOnlineStatusState(uint Index, bool IsOnline);
