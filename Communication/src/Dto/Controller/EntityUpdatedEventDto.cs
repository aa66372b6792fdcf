using System.Collections.Immutable;

namespace Communication.Dto.Controller;

/// <summary>
/// The new state of an entity already online. Same fields as <see cref="EntityOnlineEventDto"/>
/// without IsVirtual.
/// </summary>
public record EntityUpdatedEventDto(
  ulong Id,
  string Name,
  string Vendor,
  string Firmware,
  string ModelType,
  ICollection<AvbStreamDto> InputAudioStreams,
  ICollection<AvbStreamDto> OutputAudioStreams,
  ICollection<ClockDomainDto> ClockDomains,
  ICollection<AvbStreamDto> InputClockStreams,
  ICollection<AvbStreamDto> OutputClockStreams,
  bool DynamicInputMappingSupported,
  bool DynamicOutputMappingSupported,
  uint InputClusterCount,
  uint OutputClusterCount,
  ImmutableDictionary<ushort, AvbInterfaceDto> AvbInterfaces,
  ImmutableDictionary<ushort, ConfigurationDto> Configurations,
  ImmutableDictionary<ushort, AudioUnitDto> AudioUnits,
  MilanCompliance Milan,
  ulong LockingControllerEntityId,
  bool IsIdentifying,
  ulong FirmwareUpgradeMaxLength,
  ulong EntityModelId
);
