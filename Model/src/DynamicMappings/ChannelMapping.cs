/*
 * Holds one mapping from a stream index and channel to a cluster index; CsvHelper uses the named
 * column headers.
 */
using CsvHelper.Configuration.Attributes;

namespace Model.DynamicMappings;

public record ChannelMapping([property: Name("Stream Index")] uint StreamIndex, [property: Name("Stream Channel")] uint StreamChannel, [property: Name("Cluster Index")] uint ClusterIndex);
