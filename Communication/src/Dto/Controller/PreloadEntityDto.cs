namespace Communication.Dto.Controller;

/// <summary>
/// One entity of a saved network state, read before its configuration is applied.
/// </summary>
public record PreloadEntityDto(ulong Id, string Name, string Vendor, string Model, ulong MacAddress, bool IsMilanCompilant, bool IsRedundant, HashSet<ulong> BoundTalkersId, ulong EntityModelId);
