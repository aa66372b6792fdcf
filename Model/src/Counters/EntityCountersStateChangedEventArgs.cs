/*
 * Event data naming the entity and the error type whose counter state changed.
 */
using System;

namespace Model.Counters;

public class EntityCountersStateChangedEventArgs(ulong entityId, ErrorType errorType) : EventArgs
{
    public ulong EntityId { get; } = entityId;
    public ErrorType ErrorType { get; } = errorType;
}
