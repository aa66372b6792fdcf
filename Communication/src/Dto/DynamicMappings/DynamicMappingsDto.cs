namespace Communication.Dto.DynamicMappings;

/// <summary>
/// One channel of a stream mapped to a cluster.
/// </summary>
public record DynamicMappingsDto(uint StreamIndex, uint StreamChannel, uint ClusterIndex);
