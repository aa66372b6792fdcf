/*
 * Describes one clock domain: its clock sources, reference entity id and selected source index.
 */
namespace Communication.Dto.Controller;

public record ClockDomainDto(uint Index, ulong ReferenceEntityId, List<ClockSourceDto> ClockSources, uint SelectedClockSourceIndex);
