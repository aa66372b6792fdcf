using System;
using System.Collections.ObjectModel;
using ViewModels.Overview;

namespace ViewModels.Services.Interfaces
{
    /// <summary>
    /// Listeners, talkers and their connections, with a redundant stream pair shown as one.
    /// </summary>
    public interface IRedundantConnectionsService
    {
        /// <summary>
        /// Raised when listeners or talkers were added or removed.
        /// </summary>
        event EventHandler? DevicesCollectionChanged;

        /// <summary>
        /// The connection states by stream pair.
        /// </summary>
        IConnectionsMap ConnectionsMap { get; }

        /// <summary>
        /// Every known connection.
        /// </summary>
        ObservableCollection<ConnectionData> Connections { get; }

        /// <summary>
        /// Devices with listener streams.
        /// </summary>
        ObservableCollection<ViewListener> Listeners { get; }

        /// <summary>
        /// Devices with talker streams.
        /// </summary>
        ObservableCollection<ViewTalker> Talkers { get; }
    }
}
