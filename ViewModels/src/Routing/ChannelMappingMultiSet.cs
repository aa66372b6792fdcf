/*
 * Keeps a set of channel mappings for each device entity id and applies edits to every kept device
 * at once. The filtering constructor keeps only the entries whose key matches the entity id of one
 * of the given devices. AddMapping and RemoveMapping change each kept set in the same way.
 * HasMapping and HasAnyMappings report whether any device holds the queried mappings, and whether
 * every device holds the same ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Model.DynamicMappings;
using ViewModels.CommonObservables;

namespace ViewModels.Routing;

public class ChannelMappingMultiSet
{
    private readonly Dictionary<ulong, HashSet<ChannelMapping>> _mappings = new();

    public ChannelMappingMultiSet()
    {
    }

    public ChannelMappingMultiSet(IDictionary<ulong, HashSet<ChannelMapping>> allMappings,
        IList<ObservableDevice> selectedDevices)
    {
        _mappings = allMappings
            .Where(kvp => selectedDevices.Any(d => d.CoreDevice.EntityId == kvp.Key))
            .ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
    }

    public Dictionary<ulong, HashSet<ChannelMapping>> Mappings { get => _mappings; }

    public void AddMapping(ChannelMapping mapping)
    {
        foreach (HashSet<ChannelMapping> set in _mappings.Values)
        {
            // Any mapping with the same stream channel and stream index is dropped first, so the
            // new mapping replaces it rather than sitting beside it.
            set.RemoveWhere(m => m.StreamChannel == mapping.StreamChannel && m.StreamIndex == mapping.StreamIndex);
            set.Add(mapping);
        }
    }

    public void RemoveMapping(ChannelMapping mapping)
    {
        foreach (HashSet<ChannelMapping> set in _mappings.Values)
        {
            set.Remove(mapping);
        }
    }

    public bool HasMapping(int streamIndex, int channelIndex, int clusterIndex, out bool isShared)
    {
        var mapping = new ChannelMapping(
            (uint)streamIndex,
            (uint)channelIndex,
            (uint)clusterIndex);
        // Membership uses ChannelMapping's own equality. With two devices where only one holds the
        // mapping, isShared is false and the result is true. With no devices, All gives true and
        // Any gives false.
        isShared = _mappings.All(kvp => kvp.Value.Contains(mapping));
        return _mappings.Any(kvp => kvp.Value.Contains(mapping));
    }

    public bool HasAnyMappings(int streamIndex,
        int channelIndexStart,
        int channelLength,
        int clusterIndexStart,
        int clusterLength,
        out bool areShared)
    {
        // Both ranges are half-open: a start of 4 with a length of 2 matches channels 4 and 5
        // only.
        Dictionary<ulong, HashSet<ChannelMapping>> foundMappings = _mappings.ToDictionary(
            kvp => kvp.Key,
            kvp => kvp.Value.Where(m =>
                m.StreamIndex == streamIndex &&
                m.StreamChannel >= channelIndexStart && m.StreamChannel < channelIndexStart + channelLength &&
                m.ClusterIndex >= clusterIndexStart && m.ClusterIndex < clusterIndexStart + clusterLength)
                .ToHashSet());
        // Devices whose found sets are equal count as one. For example, {A} and {A} give one
        // distinct set and so are shared, while {A} and {} give two and are not. An empty
        // dictionary gives zero and counts as shared.
        areShared = foundMappings.DistinctBy(kvp => kvp.Value, _mappingsComparer).Count() < 2;

        return foundMappings.Any(kvp => kvp.Value.Any());
    }

    private static readonly MappingsComparer _mappingsComparer = new();

    private sealed class MappingsComparer : IEqualityComparer<HashSet<ChannelMapping>>
    {
        /// <summary>
        /// A null x is never equal, and a null y is compared as an empty set.
        /// </summary>
        public bool Equals(HashSet<ChannelMapping>? x, HashSet<ChannelMapping>? y) => x?.SetEquals(y ?? new HashSet<ChannelMapping>()) ?? false;

        public int GetHashCode(HashSet<ChannelMapping> obj)
        {
            int value = -337641;

            foreach (ChannelMapping item in obj)
            {
                // XOR does not depend on order, so sets that SetEquals treats as equal get equal
                // hashes.
                value ^= item.GetHashCode();
            }
            return value;
        }
    }
}
