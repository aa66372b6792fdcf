namespace Communication.Dto.Controller;

/// <summary>
/// One stream of an entity: its index, AVB interface, redundant partner streams and supported formats.
/// </summary>
public record AvbStreamDto(uint index, uint avbInterface, ICollection<uint> redundantStreamIndexes, ICollection<ulong> supportedFormats);
