namespace Communication.Dto.Controller;

/// <summary>
/// The controller on interface index 0 (primary) or 1 (secondary) went online or offline.
/// </summary>
public record OnlineStatusChangedEventDto(uint Index, bool IsOnline);
