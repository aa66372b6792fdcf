using ControllerService.Datastore.Model;

namespace ControllerServiceModel.Datastore.Model;

/// <summary>
/// A discovered AVDECC entity.
/// </summary>
public interface IAvdeccEntity
{
    /// <summary>Entity id.</summary>
    ulong EntityId { get; }
    /// <summary>Entity model id (0 when not conformant).</summary>
    ulong EntityModelId { get; }
    /// <summary>Entity name.</summary>
    string Name { get; }
    /// <summary>Vendor name.</summary>
    string Vendor { get; }
    /// <summary>Firmware version.</summary>
    string Firmware { get; }
    /// <summary>Model name.</summary>
    string ModelType { get; }
    /// <summary>Milan certification version text.</summary>
    string MilanVersion { get; }
    /// <summary>True for talkers.</summary>
    bool IsTalker { get; }
    /// <summary>True for listeners.</summary>
    bool IsListener { get; }
    /// <summary>True when input mappings can be changed.</summary>
    bool DynamicInputMappingSupported { get; }
    /// <summary>True when output mappings can be changed.</summary>
    bool DynamicOutputMappingSupported { get; }
    /// <summary>True for Milan redundant entities.</summary>
    bool IsRedundant { get; }
    /// <summary>Milan conformance.</summary>
    MilanConformance Milan { get; }
    /// <summary>True when the entity reports a redundancy warning.</summary>
    bool HasRedundancyWarning { get; }
    /// <summary>Entity id as "0x" and 16 hex digits.</summary>
    string EntityIdStr { get; }
    /// <summary>Id of the controller that locks the entity, 0 when not locked.</summary>
    ulong LockingControllerEntityId { get; set; }
    /// <summary>True while identifying.</summary>
    bool IsIdentifying { get; }
    /// <summary>True for virtual entities.</summary>
    bool IsVirtual { get; }
    /// <summary>Global indexes of the input clusters.</summary>
    List<ushort> InputClusterIndexes { get; }
    /// <summary>Global indexes of the output clusters.</summary>
    List<ushort> OutputClusterIndexes { get; }
    /// <summary>Firmware image memory object, null when firmware upgrade is not supported.</summary>
    FirmwareUpgradeMemoryObject FirmwareUpgrade { get; }
    /// <summary>Clock domains.</summary>
    ICollection<ClockDomain> ClockDomains { get; }
    /// <summary>Input streams.</summary>
    ICollection<IAvdeccStream> InputStreams { get; }
    /// <summary>Output streams.</summary>
    ICollection<IAvdeccStream> OutputStreams { get; }
    /// <summary>Indexes of the AVB interfaces the entity was discovered on.</summary>
    ICollection<ushort> DiscoveredInterfaces { get; }
    /// <summary>AVB interfaces by index.</summary>
    Dictionary<ushort, IAvbInterface> AvbInterfaces { get; }
    /// <summary>Configurations by index.</summary>
    Dictionary<ushort, IConfiguration> Configurations { get; }
    /// <summary>Audio units by index.</summary>
    Dictionary<ushort, IAudioUnit> AudioUnits { get; }
}
