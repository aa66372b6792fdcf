using System.Collections.Generic;
using System.ComponentModel;
using Model.Counters;
using ViewModels.Network.Diagram;

namespace ViewModels.Services.Interfaces
{
    /// <summary>
    /// The devices of the primary and secondary network diagrams, keyed by clock identity.
    /// </summary>
    public interface INetworkDiagramService : INotifyPropertyChanged
    {
        /// <summary>
        /// Devices on the primary interface.
        /// </summary>
        Dictionary<ulong, DiagramDevice> PrimaryDiagramDevices { get; }

        /// <summary>
        /// Devices on the secondary interface.
        /// </summary>
        Dictionary<ulong, DiagramDevice> SecondaryDiagramDevices { get; }

        /// <summary>
        /// The error whose counters the diagram shows, or null.
        /// </summary>
        ErrorType? SelectedErrorType { get; set; }
    }
}
