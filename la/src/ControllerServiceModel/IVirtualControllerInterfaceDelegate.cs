using la.avdecc.entity;

namespace ControllerServiceModel;

/// <summary>
/// Decides the result of the commands a controller sends to its virtual entities.
/// </summary>
public interface IVirtualControllerInterfaceDelegate
{
    /// <summary>Result of locking a virtual entity.</summary>
    LocalEntity.AemCommandStatus LockEntity(ulong entityId);

    /// <summary>Result of selecting a configuration of a virtual entity.</summary>
    LocalEntity.AemCommandStatus SetConfiguration(ulong entityId, ushort configurationIndex);

    /// <summary>Result of renaming a virtual entity.</summary>
    LocalEntity.AemCommandStatus SetDeviceName(ulong entityId, string name);

    /// <summary>Result of renaming an input stream of a virtual entity.</summary>
    LocalEntity.AemCommandStatus SetStreamInputName(ulong entityId, ushort streamIndex, string name);

    /// <summary>Result of renaming an output stream of a virtual entity.</summary>
    LocalEntity.AemCommandStatus SetStreamOutputName(ulong entityId, ushort streamIndex, string name);

    /// <summary>Result of renaming an audio cluster of a virtual entity.</summary>
    LocalEntity.AemCommandStatus SetAudioClusterName(ulong entityId, ushort clusterIndex, string name);
}
