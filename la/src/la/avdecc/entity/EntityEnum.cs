/*
 * Defines bit-flag enums for AVDECC descriptor, status and counter fields; each is a uint where
 * None is 0 and members are single bits combined with bitwise OR and tested with (value & flag) !=
 * 0. Counter-valid enums reserve the top byte for eight entity-specific bits counted downward, so
 * EntitySpecific1 is bit 31 and EntitySpecific8 is bit 24. A few enums give one bit two names,
 * which a switch must treat as one case.
 */
namespace la.avdecc.entity {
/// <summary>
/// A value of 0x7 has AsCapable, GptpEnabled and SrpEnabled set and nothing else.
/// </summary>
public enum AvbInfoFlag : uint {
  None = 0u,
  AsCapable = 1u << 0,
  GptpEnabled = 1u << 1,
  SrpEnabled = 1u << 2,
  AvtpDown = 1u << 3,
  AvtpDownValid = 1u << 4
}

/// <summary>
/// AVDECC::EntityDescriptor::GET_AVB_INTERFACE_COUNTER_VALID_FLAG_ENTITY_SPECIFIC_[1-8].
/// </summary>
public enum AvbInterfaceCounterValidFlag : uint {
  /// <summary>
  /// Bits 0 to 5 and 24 to 31 are named and 6 to 23 are not, so 0xFF00003F masks every named
  /// member.
  /// </summary>
  None = 0u,
  LinkUp = 1u << 0,
  LinkDown = 1u << 1,
  FramesTx = 1u << 2,
  FramesRx = 1u << 3,
  RxCrcError = 1u << 4,
  GptpGmChanged = 1u << 5,
  EntitySpecific1 = 1u << 31,
  EntitySpecific2 = 1u << 30,
  EntitySpecific3 = 1u << 29,
  EntitySpecific4 = 1u << 28,
  EntitySpecific5 = 1u << 27,
  EntitySpecific6 = 1u << 26,
  EntitySpecific7 = 1u << 25,
  EntitySpecific8 = 1u << 24
}

/// <summary>
/// AVDECC::EntityDescriptor::AVB_INTERFACE_FLAG_*
/// </summary>
public enum AvbInterfaceFlag : uint {
  None = 0u,
  GptpGrandmasterSupported = 1u << 0,
  GptpSupported = 1u << 1,
  SrpSupported = 1u << 2,
  FqtssNotSupported = 1u << 3,
  ScheduledTrafficSupported = 1u << 4,
  CanListenToSelf = 1u << 5,
  CanListenToOtherSelf = 1u << 6
}

/// <summary>
/// AVDECC::EntityDescriptor::GET_CLOCK_DOMAIN_COUNTER_VALID_FLAG_ENTITY_SPECIFIC_[1-8].
/// </summary>
public enum ClockDomainCounterValidFlag : uint {
  /// <summary>
  /// Locked and Unlocked together are 0x3; with the entity-specific byte every named bit is
  /// 0xFF000003.
  /// </summary>
  None = 0u,
  Locked = 1u << 0,
  Unlocked = 1u << 1,
  EntitySpecific1 = 1u << 31,
  EntitySpecific2 = 1u << 30,
  EntitySpecific3 = 1u << 29,
  EntitySpecific4 = 1u << 28,
  EntitySpecific5 = 1u << 27,
  EntitySpecific6 = 1u << 26,
  EntitySpecific7 = 1u << 25,
  EntitySpecific8 = 1u << 24
}

/// <summary>
/// AVDECC::EntityDescriptor::CLOCK_SOURCE_FLAG_*
/// </summary>
public enum ClockSourceFlag : uint {
  /// <summary>
  /// StreamID alone is 0x1, LocalID alone 0x2.
  /// </summary>
  None = 0u,
  StreamID = 1u << 0,
  LocalID = 1u << 1
}

/// <summary>
/// TalkerFailed and SrpRegistrationFailed are both bit 6 (0x40), so a switch statement cannot list
/// both as case labels.
/// </summary>
public enum ConnectionFlag : uint {
  None = 0u,
  ClassB = 1u << 0,
  FastConnect = 1u << 1,
  SavedState = 1u << 2,
  StreamingWait = 1u << 3,
  SupportsEncrypted = 1u << 4,
  EncryptedPdu = 1u << 5,
  TalkerFailed = 1u << 6,
  SrpRegistrationFailed = (1u << 6),
  ClEntriesValid = 1u << 7,
  NoSrp = 1u << 8,
  Udp = 1u << 9
}

public enum ControllerCapability : uint {
  None = 0u,
  Implemented = 1u << 0
}

/// <summary>
/// AVDECC::EntityDescriptor::ENTITY_CAPABILITY_*
/// </summary>
public enum EntityCapability : uint {
  /// <summary>
  /// Bits 0 to 17 are all named; for example AemSupported with ClassASupported is 0x8 | 0x100 =
  /// 0x108.
  /// </summary>
  None = 0u,
  EfuMode = 1u << 0,
  AddressAccessSupported = 1u << 1, ///< Specifies whether the entity supports memory object read and write descriptors or operations.
  GatewayEntity = 1u << 2,
  AemSupported = 1u << 3,
  LegacyAvc = 1u << 4,
  AssociationIDSupported = 1u << 5,
  AssociationIDValid = 1u << 6,
  VendorUniqueSupported = 1u << 7,
  ClassASupported = 1u << 8,
  ClassBSupported = 1u << 9,
  GptpSupported = 1u << 10,
  AemAuthenticationSupported = 1u << 11,
  AemAuthenticationRequired = 1u << 12,
  AemPersistentAcquireSupported = 1u << 13,
  AemIdentifyControlIndexValid = 1u << 14,
  AemInterfaceIndexValid = 1u << 15,
  GeneralControllerIgnore = 1u << 16,
  EntityNotReady = 1u << 17
}

/// <summary>
/// AVDECC::EntityDescriptor::GET_COUNTER_VALID_FLAG_ENTITY_SPECIFIC_[1-8].
/// </summary>
public enum EntityCounterValidFlag : uint {
  /// <summary>
  /// Only the entity-specific top byte is named; bits 0 to 23 have no member.
  /// </summary>
  None = 0u,
  EntitySpecific1 = 1u << 31,
  EntitySpecific2 = 1u << 30,
  EntitySpecific3 = 1u << 29,
  EntitySpecific4 = 1u << 28,
  EntitySpecific5 = 1u << 27,
  EntitySpecific6 = 1u << 26,
  EntitySpecific7 = 1u << 25,
  EntitySpecific8 = 1u << 24
}

/// <summary>
/// AVDECC::EntityDescriptor::JACK_FLAG_*
/// </summary>
public enum JackFlag : uint {
  None = 0u,
  ClockSyncSource = 1u << 0,
  Captive = 1u << 1
}

/// <summary>
/// Implemented is bit 0 and the sink kinds take bits 9 to 15, leaving 1 to 8 unnamed; AudioSink
/// alone is 0x4000.
/// </summary>
public enum ListenerCapability : uint {
  None = 0u,
  Implemented = 1u << 0,
  OtherSink = 1u << 9,
  ControlSink = 1u << 10,
  MediaClockSink = 1u << 11,
  SmpteSink = 1u << 12,
  MidiSink = 1u << 13,
  AudioSink = 1u << 14,
  VideoSink = 1u << 15
}

/// <summary>
/// AVDECC::EntityDescriptor::MILAN_INFO_FEATURES_FLAG_*
/// </summary>
public enum MilanInfoFeaturesFlag : uint {
  None = 0u,
  Redundancy = 1u << 0
}

/// <summary>
/// AVDECC::EntityDescriptor::PORT_FLAG_*
/// </summary>
public enum PortFlag : uint {
  None = 0u,
  ClockSyncSource = 1u << 0,
  AsyncSampleRateConv = 1u << 1,
  SyncSampleRateConv = 1u << 2
}

/// <summary>
/// AVDECC::EntityDescriptor::PTP_INSTANCE_FLAG_*
/// </summary>
public enum PtpInstanceFlag : uint {
  /// <summary>
  /// Settable features fill bits 0 to 6, while PerformanceMonitoring and GrandmasterCapable take
  /// bits 30 and 31; 1u &lt;&lt; 31 fits because the base type is uint.
  /// </summary>
  None = 0u,
  CanSetInstanceEnable = 1u << 0,
  CanSetPriority1 = 1u << 1,
  CanSetPriority2 = 1u << 2,
  CanSetDomainNumber = 1u << 3,
  CanSetExternalPortConfiguration = 1u << 4,
  CanSetSlaveOnly = 1u << 5,
  CanEnablePerformance = 1u << 6,
  PerformanceMonitoring = 1u << 30,
  GrandmasterCapable = 1u << 31
}

/// <summary>
/// AVDECC::EntityDescriptor::PTP_PORT_FLAG_*
/// </summary>
public enum PtpPortFlag : uint {
  /// <summary>
  /// Named bits are 0 to 12 and 28 to 31; bits 13 to 27 have no member.
  /// </summary>
  None = 0u,
  CanSetEnable = 1u << 0,
  CanSetLinkDelayThreshold = 1u << 1,
  CanSetDelayMechanism = 1u << 2,
  CanSetDelayAsymmetry = 1u << 3,
  CanSetInitialMessageIntervals = 1u << 4,
  CanSetTimeouts = 1u << 5,
  CanOverrideAnnounceInterval = 1u << 6,
  CanOverrideSyncInterval = 1u << 7,
  CanOverridePDelayInterval = 1u << 8,
  CanOverrideGptpCapableInterval = 1u << 9,
  CanOverrideComputeNeighbor = 1u << 10,
  CanOverrideComputeLinkDelay = 1u << 11,
  CanOverrideOnestep = 1u << 12,
  SupportsRemoteIntervalSignal = 1u << 28,
  SupportsOnestepTransmit = 1u << 29,
  SupportsOnestepReceive = 1u << 30,
  SupportsUnicastNegotiate = 1u << 31
}

/// <summary>
/// AVDECC::EntityDescriptor::STREAM_FLAG_*
/// </summary>
public enum StreamFlag : uint {
  /// <summary>
  /// Backup flags come in supported and valid pairs at bits 4 to 9, one pair each for primary,
  /// secondary and tertiary.
  /// </summary>
  None = 0u,
  ClockSyncSource = 1u << 0,
  ClassA = 1u << 1,
  ClassB = 1u << 2,
  SupportsEncrypted = 1u << 3,
  PrimaryBackupSupported = 1u << 4,
  PrimaryBackupValid = 1u << 5,
  SecondaryBackupSupported = 1u << 6,
  SecondaryBackupValid = 1u << 7,
  TertiaryBackupSupported = 1u << 8,
  TertiaryBackupValid = 1u << 9,
  SupportsAvtpUdpV4 = 1u << 10,
  SupportsAvtpUdpV6 = 1u << 11,
  NoSupportAvtpNative = 1u << 12,
  TimingFieldValid = 1u << 13,
  NoMediaClock = 1u << 14,
  SupportsNoSrp = 1u << 15
}

/// <summary>
/// AVDECC::EntityDescriptor::STREAM_INFO_FLAG_*
/// </summary>
public enum StreamInfoFlag : uint {
  /// <summary>
  /// Bits 0 to 6 and 8 match ConnectionFlag by name and position; bit 7 and bits 9 to 18 have no
  /// member, and StreamFormatValid at bit 31 is 0x80000000.
  /// </summary>
  None = 0u,
  ClassB = 1u << 0,
  FastConnect = 1u << 1,
  SavedState = 1u << 2,
  StreamingWait = 1u << 3,
  SupportsEncrypted = 1u << 4,
  EncryptedPdu = 1u << 5,
  TalkerFailed = 1u << 6,
  NoSrp = 1u << 8,
  IpFlagsValid = 1u << 19,
  IpSrcPortValid = 1u << 20,
  IpDstPortValid = 1u << 21,
  IpSrcAddrValid = 1u << 22,
  IpDstAddrValid = 1u << 23,
  NotRegisteringSrp = 1u << 24, ///< 1722.1-2021
  StreamVlanIDValid = 1u << 25,
  Connected = 1u << 26,
  MsrpFailureValid = 1u << 27,
  StreamDestMacValid = 1u << 28,
  MsrpAccLatValid = 1u << 29,
  StreamIDValid = 1u << 30,
  StreamFormatValid = 1u << 31
}

/// <summary>
/// AVDECC::EntityDescriptor::STREAM_INFO_FLAG_EX_*
/// </summary>
public enum StreamInfoFlagEx : uint {
  /// <summary>
  /// Only bit 0 is named here.
  /// </summary>
  None = 0u,
  Registering = (1u << 0) ///< 1722.1-2021
}

/// <summary>
/// AVDECC::EntityDescriptor::GET_STREAM_INPUT_COUNTER_VALID_FLAG_ENTITY_SPECIFIC_[1-8].
/// </summary>
public enum StreamInputCounterValidFlag : uint {
  /// <summary>
  /// StreamReset and StreamInterrupted share bit 2 (0x4), so either name matches the same counter;
  /// bits 13 to 23 are unnamed.
  /// </summary>
  None = 0u,
  MediaLocked = 1u << 0,
  MediaUnlocked = 1u << 1,
  StreamReset = 1u << 2,
  StreamInterrupted = 1u << 2, // New name (usage is deprecated)
  SeqNumMismatch = 1u << 3,
  MediaReset = 1u << 4,
  TimestampUncertain = 1u << 5,
  TimestampValid = 1u << 6,
  TimestampNotValid = 1u << 7,
  UnsupportedFormat = 1u << 8,
  LateTimestamp = 1u << 9,
  EarlyTimestamp = 1u << 10,
  FramesRx = 1u << 11,
  FramesTx = 1u << 12,
  EntitySpecific1 = 1u << 31,
  EntitySpecific2 = 1u << 30,
  EntitySpecific3 = 1u << 29,
  EntitySpecific4 = 1u << 28,
  EntitySpecific5 = 1u << 27,
  EntitySpecific6 = 1u << 26,
  EntitySpecific7 = 1u << 25,
  EntitySpecific8 = 1u << 24
}
}
