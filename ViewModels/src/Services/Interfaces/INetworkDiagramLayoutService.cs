using System.Collections.Generic;
using ViewModels.Network.Diagram;

namespace ViewModels.Services.Interfaces
{
    /// <summary>
    /// Places the network diagram devices and the edges between them.
    /// </summary>
    public interface INetworkDiagramLayoutService
    {
        /// <summary>
        /// Lays the devices out as trees hanging from the devices without a peer.
        /// </summary>
        DiagramLayoutInfo Arrange(IList<DiagramDevice> devices, DiagramDimensions dimensions);
    }
}
