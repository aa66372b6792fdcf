namespace Communication.Dto.Controller;

/// <summary>
/// One AVB interface of an entity with its gPTP state.
/// </summary>
public record AvbInterfaceDto(ulong macAddress, ulong clockIdentity, uint propagationDelay, List<ulong> asPath);
