using System.Collections.Generic;
using System.Linq;
using ControllerServiceModel.Datastore.Model;
using la.avdecc.controller.model;

namespace DrasaZa
{
    /// <summary>
    /// An AVB interface of an entity, read from its model node; the propagation delay and the AS
    /// path follow the controller's later reports.
    /// </summary>
    public class AvbInterface : IAvbInterface
    {
        /// <summary>
        /// Reads the interface from <paramref name="node"/>.
        /// </summary>
        public AvbInterface(AvbInterfaceNode node)
        {
            MacAddress = Models.MacAddressUtil.ToULong(node.staticModel.macAddress);
            ClockIdentity = node.staticModel.clockIdentity.getValue();
            PropagationDeley = node.dynamicModel.avbInterfaceInfo?.propagationDelay ?? 0;
            var asPath = node.dynamicModel.asPath;
            if (asPath != null)
            {
                UpdateAsPath(asPath);
            }
        }

        /// <inheritdoc/>
        public ulong MacAddress { get; }

        /// <inheritdoc/>
        public uint PropagationDeley { get; set; }

        /// <inheritdoc/>
        public ulong ClockIdentity { get; }

        /// <inheritdoc/>
        public IEnumerable<ulong> AsPath { get; private set; } = new List<ulong>();

        /// <summary>
        /// Takes the clock identities of <paramref name="asPath"/> as the new path.
        /// </summary>
        public void UpdateAsPath(la.avdecc.entity.model.AsPath asPath)
        {
            AsPath = asPath.sequence.Select(id => id.getValue()).ToList();
        }
    }
}
