/*
 * Gathers what is known about an entity that has come online into one record: identity text, audio
 * and clock streams, clock domains, mapping support, descriptors keyed by ushort index, and
 * locking and identify state.
 */
using System.Collections.Immutable;

namespace Communication.Dto.Controller;

/// <summary>
/// Record equality compares the ImmutableDictionary members by reference, so two events match only
/// when they share those instances.
/// </summary>
public record EntityOnlineEventDto(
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
  bool IsVirtual,
  ulong FirmwareUpgradeMaxLength,
  ulong EntityModelId
);
