/*
 * Carries an entity id and its new mapping set when the dynamic mappings service raises an update
 * event.
 */
using System;
using System.Collections.Generic;

namespace Model.DynamicMappings;

public class DynamicMappingsUpdatedEventArgs(ulong entityId, IReadOnlySet<ChannelMapping> mappings) : EventArgs
{
    public IReadOnlySet<ChannelMapping> Mappings { get; } = mappings;
    public ulong EntityId { get; } = entityId;
}
