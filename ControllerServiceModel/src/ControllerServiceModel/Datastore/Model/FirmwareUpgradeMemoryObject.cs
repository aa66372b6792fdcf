namespace ControllerServiceModel.Datastore.Model;

/// <summary>
/// The firmware image memory object of an entity.
/// </summary>
public class FirmwareUpgradeMemoryObject(ushort descriptorIndex, ulong startAddress, ulong maxLength)
{
    /// <summary>Memory object descriptor index.</summary>
    public ushort DescriptorIndex { get; } = descriptorIndex;
    /// <summary>Start address of the image.</summary>
    public ulong StartAddress { get; } = startAddress;
    /// <summary>Largest image size.</summary>
    public ulong MaxLength { get; } = maxLength;
}
