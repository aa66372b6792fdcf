/*
 * Event data for one stream connection change, pairing the connection with whether it was added,
 * removed or had its state updated.
 */
namespace Model.StreamConnections;

public class StreamConnectionUpdatedEventArgs : EventArgs
{
    public StreamConnectionUpdatedEventArgs(StreamConnection connection, StreamConnectionUpdatedType type)
    {
        Connection = connection;
        Type = type;
    }
    public StreamConnection Connection { get; }
    public StreamConnectionUpdatedType Type { get; }
}
