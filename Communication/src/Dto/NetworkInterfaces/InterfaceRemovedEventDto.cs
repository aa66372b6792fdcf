namespace Communication.Dto.NetworkInterfaces;

/// <summary>
/// A network interface disappeared from the service's machine.
/// </summary>
public record InterfaceRemovedEventDto(string interfaceId);
