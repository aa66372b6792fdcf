using Communication.Interfaces;

namespace Communication.Interfaces.StreamConnections;

/// <summary>
/// State changes of stream connections.
/// </summary>
public interface IStreamConnectionsAdapter : IBaseAdapter<StreamConnectionReceivedEventArgs>
{
}
