namespace Communication.Dto.Controller;

/// <summary>
/// One clock source of a clock domain. SteamIndex is the stream the source uses, for stream types.
/// </summary>
public record ClockSourceDto(ushort Index, string Name, ClockSourceTypeDto Type, uint SteamIndex);
