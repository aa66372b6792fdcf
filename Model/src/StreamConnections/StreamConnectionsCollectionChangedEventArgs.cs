/*
 * Event data that hands subscribers the stream connection collection as it stands after a change,
 * stored exactly as passed in.
 */
using System;
using System.Collections.Generic;

namespace Model.StreamConnections
{
    public class StreamConnectionsCollectionChangedEventArgs : EventArgs
    {
        public StreamConnectionsCollectionChangedEventArgs(IReadOnlyCollection<StreamConnection> collection)
        {
            UpdatedCollection = collection;
        }

        public IReadOnlyCollection<StreamConnection> UpdatedCollection { get; }
    }
}
