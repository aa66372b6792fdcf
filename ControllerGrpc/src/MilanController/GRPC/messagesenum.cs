/*
 * Protobuf-generated enums for the controller's gRPC messages, covering connection results, clock
 * sources, firmware upgrade progress, counters and discovery events. The numeric values are what
 * travel on the wire, and OriginalName keeps each .proto name for reflection and JSON. In every
 * enum here the member numbered 0 is what a proto3 field reads as when the sender never set it, so
 * that member doubles as the default.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace MilanController.GRPC {
  #region Enums
  /// <summary>
  /// Unknown = 0 is the value seen when no reason was sent.
  /// </summary>
  public enum AbortedReason {
    [pbr::OriginalName("UNKNOWN")] Unknown = 0,
    [pbr::OriginalName("LOCKED")] Locked = 1,
    [pbr::OriginalName("NOT_DISCOVERED")] NotDiscovered = 2,
    [pbr::OriginalName("STREAM_IS_RUNNING")] StreamIsRunning = 3,
  }

  /// <summary>
  /// An unset clock source type reads as Internal.
  /// </summary>
  public enum ClockSourceType {
    [pbr::OriginalName("INTERNAL")] Internal = 0,
    [pbr::OriginalName("EXTERNAL")] External = 1,
    [pbr::OriginalName("CLOCK_INPUT_STREAM")] ClockInputStream = 2,
    [pbr::OriginalName("AUDIO_INPUT_STREAM")] AudioInputStream = 3,
  }

  /// <summary>
  /// Values fall into bands: 0 to 5 for general connection states, 200 to 219 for MSRP errors, then
  /// 901, 903 and 999. Because Connected is 0, a message that omits this field reads as Connected.
  /// </summary>
  public enum ConnectionStatus {
    [pbr::OriginalName("CONNECTED")] Connected = 0,
    [pbr::OriginalName("TALKER_OFFLINE")] TalkerOffline = 1,
    [pbr::OriginalName("FORMAT_ERROR")] FormatError = 2,
    [pbr::OriginalName("DIFFERENT_AVB_INTERFACES_ERROR")] DifferentAvbInterfacesError = 3,
    [pbr::OriginalName("AVB_INTERFACE_DOWN_ERROR")] AvbInterfaceDownError = 4,
    [pbr::OriginalName("DIFFERENT_GRANDMASTERS_ERROR")] DifferentGrandmastersError = 5,
    /// <summary>
    /// The MSRP band runs from 200 with no gaps up to 219.
    /// </summary>
    [pbr::OriginalName("MSRP_ERROR_UNKNOWN")] MsrpErrorUnknown = 200,
    [pbr::OriginalName("MSRP_ERROR_INSUFFICIENT_BANDWIDTH")] MsrpErrorInsufficientBandwidth = 201,
    [pbr::OriginalName("MSRP_ERROR_INSUFFICIENT_RESOURCES")] MsrpErrorInsufficientResources = 202,
    [pbr::OriginalName("MSRP_ERROR_INSUFFICIENT_TRAFFIC_CLASS_BANDWIDTH")] MsrpErrorInsufficientTrafficClassBandwidth = 203,
    [pbr::OriginalName("MSRP_ERROR_STREAM_ID_IN_USE")] MsrpErrorStreamIdInUse = 204,
    [pbr::OriginalName("MSRP_ERROR_STREAM_DESTINATION_ADDRESS_IN_USE")] MsrpErrorStreamDestinationAddressInUse = 205,
    [pbr::OriginalName("MSRP_ERROR_STREAM_PREEMPTED_BY_HIGHER_RANK")] MsrpErrorStreamPreemptedByHigherRank = 206,
    [pbr::OriginalName("MSRP_ERROR_LATENCY_HAS_CHANGED")] MsrpErrorLatencyHasChanged = 207,
    [pbr::OriginalName("MSRP_ERROR_EGRESS_PORT_NOT_AVB_CAPABLE")] MsrpErrorEgressPortNotAvbCapable = 208,
    [pbr::OriginalName("MSRP_ERROR_USE_DIFFERENT_DESTINATION_ADDRESS")] MsrpErrorUseDifferentDestinationAddress = 209,
    [pbr::OriginalName("MSRP_ERROR_OUT_OF_MSRP_RESOURCES")] MsrpErrorOutOfMsrpResources = 210,
    [pbr::OriginalName("MSRP_ERROR_OUT_OF_MMRP_RESOURCES")] MsrpErrorOutOfMmrpResources = 211,
    [pbr::OriginalName("MSRP_ERROR_CANNOT_STORE_DESTINATION_ADDRESS")] MsrpErrorCannotStoreDestinationAddress = 212,
    [pbr::OriginalName("MSRP_ERROR_PRIORITY_IS_NOT_AN_SR_CLASS")] MsrpErrorPriorityIsNotAnSrClass = 213,
    [pbr::OriginalName("MSRP_ERROR_MAX_FRAME_SIZE_TOO_LARGE")] MsrpErrorMaxFrameSizeTooLarge = 214,
    [pbr::OriginalName("MSRP_ERROR_MAX_FAN_IN_PORTS_LIMIT_REACHED")] MsrpErrorMaxFanInPortsLimitReached = 215,
    [pbr::OriginalName("MSRP_ERROR_FIRST_VALUE_CHANGED_FOR_STREAM_ID")] MsrpErrorFirstValueChangedForStreamId = 216,
    [pbr::OriginalName("MSRP_ERROR_VLAN_BLOCKED_ON_EGRESS")] MsrpErrorVlanBlockedOnEgress = 217,
    [pbr::OriginalName("MSRP_ERROR_VLAN_TAGGING_DISABLED_ON_EGRESS")] MsrpErrorVlanTaggingDisabledOnEgress = 218,
    [pbr::OriginalName("MSRP_ERROR_SR_CLASS_PRIORITY_MISMATCH")] MsrpErrorSrClassPriorityMismatch = 219,
    /// <summary>
    /// 902 is unassigned between AcmpError and UnknownError, so such a value arrives as an
    /// undefined enum number.
    /// </summary>
    [pbr::OriginalName("ACMP_ERROR")] AcmpError = 901,
    [pbr::OriginalName("UNKNOWN_ERROR")] UnknownError = 903,
    [pbr::OriginalName("DISCONNECTED")] Disconnected = 999,
  }

  public enum ControllerEventType {
    [pbr::OriginalName("SELECTED_INTERFACES_CHANGED")] SelectedInterfacesChanged = 0,
    [pbr::OriginalName("ONLINE_STATUS_CHANGED")] OnlineStatusChanged = 1,
  }

  /// <summary>
  /// Zero is an explicit empty key, so an unset counter key does not read as a real counter.
  /// </summary>
  public enum EntityCounterKey {
    [pbr::OriginalName("EmptyEntityCounterKey")] EmptyEntityCounterKey = 0,
    [pbr::OriginalName("AecpTimeout")] AecpTimeout = 1,
    [pbr::OriginalName("AecpRetry")] AecpRetry = 2,
  }

  public enum EntityDiscoverEventType {
    [pbr::OriginalName("ENTITY_ONLINE")] EntityOnline = 0,
    [pbr::OriginalName("ENTITY_UPDATED")] EntityUpdated = 1,
    [pbr::OriginalName("ENTITY_OFFLINE")] EntityOffline = 2,
  }

  /// <summary>
  /// Numbered so each phase is followed by its error: 0 and 1, 2 and 3, 4 and 5, with Complete at
  /// 6.
  /// </summary>
  public enum FirmwareUpgradeState {
    [pbr::OriginalName("STARTING")] Starting = 0,
    [pbr::OriginalName("START_ERROR")] StartError = 1,
    [pbr::OriginalName("UPLOADING")] Uploading = 2,
    [pbr::OriginalName("UPLOAD_ERROR")] UploadError = 3,
    [pbr::OriginalName("STORING")] Storing = 4,
    [pbr::OriginalName("STORE_ERROR")] StoreError = 5,
    [pbr::OriginalName("COMPLETE")] Complete = 6,
  }

  public enum InputStreamCounterKey {
    [pbr::OriginalName("EmptyInputStreamCounterKey")] EmptyInputStreamCounterKey = 0,
    [pbr::OriginalName("StreamInterrupted")] StreamInterrupted = 1,
    [pbr::OriginalName("SeqNumMismatch")] SeqNumMismatch = 2,
    [pbr::OriginalName("UnsupportedFormat")] UnsupportedFormat = 3,
    [pbr::OriginalName("LateTimestamp")] LateTimestamp = 4,
    [pbr::OriginalName("EarlyTimestamp")] EarlyTimestamp = 5,
  }

  /// <summary>
  /// An unset compliance field reads as NotMilan, not as Certified.
  /// </summary>
  public enum MilanCompliance {
    [pbr::OriginalName("NotMilan")] NotMilan = 0,
    [pbr::OriginalName("NotCertified")] NotCertified = 1,
    [pbr::OriginalName("Certified")] Certified = 2,
  }

  /// <summary>
  /// Added = 0 is also what an unset event type reads as.
  /// </summary>
  public enum NetworkInterfacesEventType {
    [pbr::OriginalName("ADDED")] Added = 0,
    [pbr::OriginalName("REMOVED")] Removed = 1,
    [pbr::OriginalName("UPDATED")] Updated = 2,
  }

  #endregion

}

#endregion Designer generated code
