using Communication.Dto.StreamConnection;

namespace Communication.Interfaces.StreamConnections;

/// <summary>
/// The state of one connection.
/// </summary>
public class StreamConnectionReceivedEventArgs(StreamConnectionDto connection, StreamConnectionEventType type) : EventArgs
{
    /// <summary>The connection.</summary>
    public StreamConnectionDto Connection { get; } = connection;

    /// <summary>Its state: connected, disconnected or an error.</summary>
    public StreamConnectionEventType Type { get; } = type;
}
