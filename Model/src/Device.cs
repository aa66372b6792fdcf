/*
 * Builds the local model of one network entity from an online-event DTO, turning its streams,
 * clock domains, interfaces, configurations and audio units into model objects. Afterwards its
 * state changes only through Update and MarkAsOffline, and each of them raises PropertyChanged
 * once. The command methods forward to the controller service, keyed by EntityId, and change no
 * local state themselves.
 */
using System.Collections.Immutable;
using Communication.Dto.Controller;
using Communication.Interfaces.Controller;
using Model.Controller;
using Model.StreamInfo;

namespace Model;

public class Device : IDevice
{
    private readonly IControllerService _controllerService;
    private readonly IReadOnlyCollection<AvbInputStream> _inputAudioStreams;
    private readonly IReadOnlyCollection<AvbOutputStream> _outputAudioStreams;
    private string _name;
    private IReadOnlyCollection<IClockDomain> _clockDomains;
    private readonly IReadOnlyCollection<IAvbInputStream> _inputClockStreams;
    private readonly IReadOnlyCollection<IAvbOutputStream> _outputClockStreams;
    /// <summary>
    /// These three maps are keyed by descriptor index and hold concrete types, so Update can call
    /// UpdateFromDto on each entry; the public properties expose them as interface-typed copies.
    /// </summary>
    private readonly IDictionary<ushort, AvbInterface> _avbInterfaces;
    private readonly IDictionary<ushort, Controller.Configuration> _configurations;
    private readonly IDictionary<ushort, AudioUnit> _audioUnits;

    public Device(EntityOnlineEventDto onlineEvent, IControllerService controllerService, IStreamInfoService streamInfoService)
    {
        _name = onlineEvent.Name;
        Vendor = onlineEvent.Vendor;
        Type = onlineEvent.ModelType;
        EntityId = onlineEvent.Id;
        Firmware = onlineEvent.Firmware;
        _controllerService = controllerService;
        // Each stream gets a reference to this device while the constructor is still running, so
        // fields assigned below this line still hold their defaults if FromDto reads them.
        _inputAudioStreams = onlineEvent.InputAudioStreams.Select(s => AvbInputStream.FromDto(this, s, streamInfoService)).ToList().AsReadOnly();
        _outputAudioStreams = onlineEvent.OutputAudioStreams.Select(s => AvbOutputStream.FromDto(this, s, streamInfoService)).ToList().AsReadOnly();
        // Clock domains are not keyed. Update rebuilds the whole list instead of patching entries.
        _clockDomains = onlineEvent.ClockDomains.ToList().ConvertAll(cd => ClockDomain.BuildFromDto(cd));
        _inputClockStreams = onlineEvent.InputClockStreams.ToList().ConvertAll(s => AvbInputStream.FromDto(this, s, streamInfoService));
        _outputClockStreams = onlineEvent.OutputClockStreams.ToList().ConvertAll(s => AvbOutputStream.FromDto(this, s, streamInfoService));
        DynamicInputMappingSupported = onlineEvent.DynamicInputMappingSupported;
        DynamicOutputMappingSupported = onlineEvent.DynamicOutputMappingSupported;
        InputClusterCount = onlineEvent.InputClusterCount;
        OutputClusterCount = onlineEvent.OutputClusterCount;
        // Immutable maps fix the set of descriptor indices at construction. Update can change
        // existing entries but never add or remove one.
        _avbInterfaces = onlineEvent.AvbInterfaces.ToDictionary(kvp => kvp.Key, kvp => AvbInterface.FromDto(kvp.Value)).ToImmutableDictionary();
        _configurations = onlineEvent.Configurations.ToDictionary(kvp => kvp.Key, kvp => Controller.Configuration.FromDto(kvp.Value, kvp.Key)).ToImmutableDictionary();
        _audioUnits = onlineEvent.AudioUnits.ToDictionary(kvp => kvp.Key, kvp => AudioUnit.FromDto(kvp.Value)).ToImmutableDictionary();
        // A new device always starts online. Only MarkAsOffline clears this flag, and Update never
        // sets it back.
        IsOnline = true;
        MilanCompliance = MapMilanEnum(onlineEvent.Milan);
        LockingControllerEntityId = onlineEvent.LockingControllerEntityId;
        IsIdentifying = onlineEvent.IsIdentifying;
        IsVirtual = onlineEvent.IsVirtual;
        FirmwareUpgradeMaxLength = onlineEvent.FirmwareUpgradeMaxLength;
        EntityModelId = onlineEvent.EntityModelId;
    }

    /// <summary>
    /// Maps the communication-layer enum to the model enum of the same name. Any other value throws
    /// NotImplementedException, which makes the constructor fail.
    /// </summary>
    private static MilanCompliance MapMilanEnum(Communication.Dto.Controller.MilanCompliance milan)
    {
        return milan switch
        {
            Communication.Dto.Controller.MilanCompliance.NonMilan => MilanCompliance.NonMilan,
            Communication.Dto.Controller.MilanCompliance.NotCertified => MilanCompliance.NotCertified,
            Communication.Dto.Controller.MilanCompliance.Certified => MilanCompliance.Certified,
            _ => throw new NotImplementedException()
        };
    }

    /// <summary>
    /// Raised with EventArgs.Empty, so it does not say what changed; handlers must read again
    /// whatever they show.
    /// </summary>
    public event EventHandler PropertyChanged;
    public string Name => _name;
    public string Vendor { get; }
    public string Type { get; }
    public IReadOnlyCollection<IAvbInputStream> InputAudioStreams => _inputAudioStreams;
    public IReadOnlyCollection<IAvbOutputStream> OutputAudioStreams => _outputAudioStreams;
    public IReadOnlyCollection<IClockDomain> ClockDomains => _clockDomains;
    public ulong EntityId { get; }
    public string Firmware { get; }
    public MilanCompliance MilanCompliance { get; }
    public ulong LockingControllerEntityId { get; private set; }
    public bool IsIdentifying { get; private set; }
    public bool IsVirtual { get; }
    public IReadOnlyCollection<IAvbInputStream> InputClockStreams => _inputClockStreams;
    public IReadOnlyCollection<IAvbOutputStream> OutputClockStreams => _outputClockStreams;
    public bool DynamicInputMappingSupported { get; }
    public bool DynamicOutputMappingSupported { get; }
    public uint InputClusterCount { get; }
    public uint OutputClusterCount { get; }
    public bool IsOnline { get; private set; }
    /// <summary>
    /// Each read builds a new dictionary that holds the same value objects, upcast to the interface
    /// type. Cache the result in loops instead of reading it over and over.
    /// </summary>
    public ImmutableDictionary<ushort, IAvbInterface> AvbInterfaces => _avbInterfaces.ToDictionary(kv => kv.Key, kv => (IAvbInterface) kv.Value).ToImmutableDictionary();
    public ImmutableDictionary<ushort, IConfiguration> Configurations => _configurations.ToDictionary(kv => kv.Key, kv => (IConfiguration)kv.Value).ToImmutableDictionary();
    public ImmutableDictionary<ushort, IAudioUnit> AudioUnits => _audioUnits.ToDictionary(kv => kv.Key, kv => (IAudioUnit)kv.Value).ToImmutableDictionary();
    /// <summary>
    /// Decided by audio streams alone. For example, a device with only output clock streams and no
    /// output audio streams is not a talker.
    /// </summary>
    public bool IsTalker => OutputAudioStreams.Count > 0;
    public bool IsListener => InputAudioStreams.Count > 0;
    public ulong FirmwareUpgradeMaxLength { get; }
    public ulong EntityModelId { get; }

    public void MarkAsOffline()
    {
        IsOnline = false;
        PropertyChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Replaces the name, clock domains, lock owner and identify flag. Audio units and interfaces
    /// are updated in place by descriptor index. Streams, configurations and the other fields keep
    /// their construction values.
    /// </summary>
    public void Update(EntityUpdatedEventDto updateDto)
    {
        _name = updateDto.Name;
        _clockDomains = updateDto.ClockDomains.ToList().ConvertAll(cd => ClockDomain.BuildFromDto(cd));
        LockingControllerEntityId = updateDto.LockingControllerEntityId;
        IsIdentifying = updateDto.IsIdentifying;
        // DTO entries whose index is not already known are skipped. Known entries that are missing
        // from the DTO keep their previous state.
        foreach (var (descriptorIndex, audioUnit) in updateDto.AudioUnits)
        {
            if (_audioUnits.TryGetValue(descriptorIndex, out var nestedAudioUnit))
            {
                nestedAudioUnit.UpdateFromDto(audioUnit);
            }
        }
        
        foreach (var (descriptorIndex, avbInterface) in updateDto.AvbInterfaces)
        {
            if (_avbInterfaces.TryGetValue(descriptorIndex, out var nestedAvbInterface))
            {
                nestedAvbInterface.UpdateFromDto(avbInterface);
            }
        }

        // Raised once, after every change above is applied, so handlers never see a half-updated
        // device.
        PropertyChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Identify duration in milliseconds: 10_000 is ten seconds.
    /// </summary>
    private static readonly uint _defaultIdentifyDurationMs = 10_000;

    public Task Identify() => _controllerService.Identify(EntityId, _defaultIdentifyDurationMs);

    public Task ChangeName(string newName) => _controllerService.SetDeviceName(EntityId, newName);

    public Task SelectAsClockDomainLeader() => _controllerService.SelectClockDomainLeader(EntityId);

    /// <summary>
    /// Only the source's Index is sent; the rest of the ClockSource is not used.
    /// </summary>
    public Task SelectClockSource(ClockSource clockSource) =>
        _controllerService.SelectClockSource(EntityId, clockSource.Index);

    public Task SelectConfiguration(IConfiguration configuration) => 
        _controllerService.SelectConfiguration(EntityId, configuration.Index);

    public Task RequestExclusiveAccess() => _controllerService.RequestExclusiveAccess(EntityId);

    public Task ReleaseExclusiveAccess() => _controllerService.ReleaseExclusiveAccess(EntityId);

    /// <summary>
    /// The progress handler and the cancellation token are passed straight to the controller
    /// service.
    /// </summary>
    public Task FirmwareUpgrade(byte[] bytes, IProgress<FirmwareUpdateProgressData> progressHandler, CancellationToken cancellationToken = default) =>
        _controllerService.FirmwareUpgrade(EntityId, bytes, progressHandler, cancellationToken);

    public override string ToString()
    {
        return $"Model.Device [{_name} {Vendor} {Type} {Firmware}]";
    }
}
