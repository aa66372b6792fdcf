/*
 * Event data for ErrorForEntityChanged, naming the entity and the error type whose error status or
 * counters changed.
 */
using System;

namespace Model.Counters
{
    public class ErrorForEntityChangedEventArgs : EventArgs
    {
        public ErrorForEntityChangedEventArgs(ulong entityId, ErrorType errorType)
        {
            EntityId = entityId;
            ErrorType = errorType;
        }

        public ulong EntityId { get; }
        public ErrorType ErrorType { get; }
    }
}
