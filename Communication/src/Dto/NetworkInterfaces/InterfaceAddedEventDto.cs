namespace Communication.Dto.NetworkInterfaces;

/// <summary>
/// A network interface appeared on the service's machine. macAddress is in text form.
/// </summary>
public record InterfaceAddedEventDto(string interfaceId, string description, string macAddress, string alias, bool isConnected, bool isEnabled, List<string> ipAddresses);
