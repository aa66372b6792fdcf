using System;
using ViewModels.Overview;

namespace ViewModels.Services.Interfaces
{
    /// <summary>
    /// Connection state of listener and talker stream pairs, looked up for the overview matrix.
    /// </summary>
    public interface IConnectionsMap
    {
        /// <summary>
        /// Raised when any tracked connection changes.
        /// </summary>
        event EventHandler StateChanged;

        /// <summary>
        /// Gets the state of the connection between a listener stream and a talker stream; false
        /// when the two are not connected.
        /// </summary>
        bool RetreiveConnection(ViewListener listener, ViewTalker talker, int listenerStreamIndex, int talkerStreamIndex, out RedundantConnectionState connection);

        /// <summary>
        /// Whether any stream of the listener is connected.
        /// </summary>
        bool ListenerIsConnected(ViewListener listener);

        /// <summary>
        /// Whether any stream of the talker is connected.
        /// </summary>
        bool TalkerIsConnected(ViewTalker talker);
    }
}
