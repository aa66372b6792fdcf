/*
 * Read-only view of one network device plus the commands that act on it directly. It exposes
 * identity, talker and listener roles, Milan compliance and online state, the device's audio and
 * clock streams and clock domains, and lookup tables keyed by ushort index for AVB interfaces,
 * configurations and audio units. PropertyChanged carries no payload, so listeners reread the
 * properties they need.
 */
using System.Collections.Immutable;
using Model.Controller;
using Communication.Interfaces.Controller;


namespace Model;

public interface IDevice
{
    string Name { get; }
    ulong EntityId { get; }
    string Firmware { get; }
    string Type { get; }
    string Vendor { get; }
    MilanCompliance MilanCompliance { get; }
    bool IsTalker { get; }
    bool IsListener { get; }
    bool IsOnline { get; }
    bool DynamicInputMappingSupported { get; }
    bool DynamicOutputMappingSupported { get; }

    uint InputClusterCount { get; }
    uint OutputClusterCount { get; }

    IReadOnlyCollection<IAvbInputStream> InputAudioStreams { get; }
    IReadOnlyCollection<IAvbOutputStream> OutputAudioStreams { get; }
    IReadOnlyCollection<IClockDomain> ClockDomains { get; }
    IReadOnlyCollection<IAvbInputStream> InputClockStreams { get; }
    IReadOnlyCollection<IAvbOutputStream> OutputClockStreams { get; }

    /// <summary>
    /// These are immutable dictionaries, so callers cannot add or remove entries through this view.
    /// </summary>
    ImmutableDictionary<ushort, IAvbInterface> AvbInterfaces { get; }
    ImmutableDictionary<ushort, IConfiguration> Configurations { get; }
    ImmutableDictionary<ushort, IAudioUnit> AudioUnits { get; }

    ulong LockingControllerEntityId { get; }

    bool IsIdentifying { get; }

    bool IsVirtual { get; }

    ulong FirmwareUpgradeMaxLength { get; }
    ulong EntityModelId { get; }

    event EventHandler PropertyChanged;

    Task Identify();
    Task ChangeName(string newName);

    Task SelectAsClockDomainLeader();
    Task SelectClockSource(ClockSource clockSource);

    Task SelectConfiguration(IConfiguration configuration);

    Task RequestExclusiveAccess();

    Task ReleaseExclusiveAccess();
    /// <summary>
    /// Progress goes through the handler, and the optional token lets the caller cancel.
    /// </summary>
    Task FirmwareUpgrade(byte[] bytes, IProgress<FirmwareUpdateProgressData> progressHandler, CancellationToken cancellationToken = default);
}
