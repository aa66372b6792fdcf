namespace Communication.Dto.Controller;

/// <summary>
/// The network interface used for index 0 (primary) or 1 (secondary) changed.
/// </summary>
public record SelectedInterfaceChangedEventDto(uint Index, string InterfaceId);
