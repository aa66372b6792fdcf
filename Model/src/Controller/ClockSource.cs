/*
 * Builds the model's immutable clock source from its transfer object. The caller supplies the
 * selection flag; it is not read from the DTO.
 */
using System;
using Communication.Dto.Controller;

namespace Model.Controller;

public record ClockSource(ushort Index, string Name, ClockSourceType Type, uint StreamIndex, bool IsSelected)
{
    /// <summary>
    /// The DTO's type goes through MapClockSourceType: Stream becomes ClockInputStream and
    /// AudioStream becomes AudioInputStream. Any other value throws NotImplementedException.
    /// </summary>
    public static ClockSource BuildFromDto(ClockSourceDto dto, bool isSelected) =>
        new(
            dto.Index,
            dto.Name,
            MapClockSourceType(dto.Type),
            dto.SteamIndex,
            isSelected);

    // not using AutoMapper for a single and simple conversion
    private static ClockSourceType MapClockSourceType(ClockSourceTypeDto type) =>
        type switch
        {
            ClockSourceTypeDto.Internal => ClockSourceType.Internal,
            ClockSourceTypeDto.External => ClockSourceType.External,
            ClockSourceTypeDto.Stream => ClockSourceType.ClockInputStream,
            ClockSourceTypeDto.AudioStream => ClockSourceType.AudioInputStream,
            _ => throw new NotImplementedException(),
        };
}
