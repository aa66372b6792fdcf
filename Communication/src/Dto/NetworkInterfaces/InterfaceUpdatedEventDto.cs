namespace Communication.Dto.NetworkInterfaces;

/// <summary>
/// A network interface of the service's machine changed. macAddress is in text form.
/// </summary>
public record InterfaceUpdatedEventDto(string interfaceId, string description, string macAddress, string alias, bool isConnected, bool isEnabled, List<string> ipAddresses);
