using ControllerServiceModel;
using la.avdecc.entity;

namespace DrasaZa
{
    /// <summary>
    /// Accepts every command on virtual entities: they are files loaded for editing, with no
    /// device that could refuse, and a controller's delegate sees no other controller's locks.
    /// </summary>
    public class VirtualControllerInterfaceDelegate : IVirtualControllerInterfaceDelegate
    {
        /// <inheritdoc/>
        public LocalEntity.AemCommandStatus LockEntity(ulong entityId) => LocalEntity.AemCommandStatus.Success;

        /// <inheritdoc/>
        public LocalEntity.AemCommandStatus SetConfiguration(ulong entityId, ushort configurationIndex) => LocalEntity.AemCommandStatus.Success;

        /// <inheritdoc/>
        public LocalEntity.AemCommandStatus SetDeviceName(ulong entityId, string name) => LocalEntity.AemCommandStatus.Success;

        /// <inheritdoc/>
        public LocalEntity.AemCommandStatus SetStreamInputName(ulong entityId, ushort streamIndex, string name) => LocalEntity.AemCommandStatus.Success;

        /// <inheritdoc/>
        public LocalEntity.AemCommandStatus SetStreamOutputName(ulong entityId, ushort streamIndex, string name) => LocalEntity.AemCommandStatus.Success;

        /// <inheritdoc/>
        public LocalEntity.AemCommandStatus SetAudioClusterName(ulong entityId, ushort clusterIndex, string name) => LocalEntity.AemCommandStatus.Success;
    }
}
