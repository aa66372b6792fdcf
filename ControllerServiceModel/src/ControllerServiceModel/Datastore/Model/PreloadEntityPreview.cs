namespace ControllerServiceModel.Datastore.Model;

/// <summary>
/// Summary of an entity read from a saved network state.
/// </summary>
public class PreloadEntityPreview
{
    /// <summary>Entity id.</summary>
    public ulong EntityId { get; init; }
    /// <summary>Entity model id.</summary>
    public ulong EntityModelId { get; init; }
    /// <summary>Entity name.</summary>
    public string Name { get; init; }
    /// <summary>Vendor name.</summary>
    public string VendorName { get; init; }
    /// <summary>Model name.</summary>
    public string ModelType { get; init; }
    /// <summary>MAC address as a 48-bit number.</summary>
    public ulong MacAddress { get; init; }
    /// <summary>True for Milan entities.</summary>
    public bool IsMilanCompilant { get; init; }
    /// <summary>Saved configuration index.</summary>
    public ushort CurrentConfigurationIndex { get; init; }
    /// <summary>Saved sampling rate (Hz).</summary>
    public uint CurrentSamplingRate { get; init; }
    /// <summary>True for redundant entities.</summary>
    public bool IsRedundant { get; init; }
    /// <summary>Talkers the entity listens to.</summary>
    public HashSet<ulong> BoundTalkers { get; init; }
}
