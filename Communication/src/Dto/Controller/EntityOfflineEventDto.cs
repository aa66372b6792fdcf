namespace Communication.Dto.Controller;

/// <summary>
/// An entity went offline.
/// </summary>
public record EntityOfflineEventDto(ulong Id);
