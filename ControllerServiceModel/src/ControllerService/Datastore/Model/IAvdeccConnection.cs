namespace ControllerService.Datastore.Model;

/// <summary>
/// A listener stream bound to a talker stream.
/// </summary>
public interface IAvdeccConnection
{
    /// <summary>
    /// State of a connection. The values follow the gRPC ConnectionStatus numbers; a talker
    /// failure is 200 + its MSRP failure code. The FastConnect*/TalkerFailed* names are aliases.
    /// </summary>
    public enum AvdeccConnectionStatus
    {
        /// <summary>Streaming.</summary>
        Connected = 0,
        /// <summary>Probing done, ACMP succeeded and the talker did not fail.</summary>
        FastConnected = Connected,
        /// <summary>The talker is offline.</summary>
        TalkerOffline = 1,
        /// <summary>Talker failed for a reason not listed.</summary>
        MsrpErrorUnknown = 200,
        /// <summary>Talker failed with a code not listed.</summary>
        TalkerFailedUnknown = MsrpErrorUnknown,
        /// <summary>Talker failed: insufficient bandwidth.</summary>
        MsrpErrorInsufficientBandwidth = 201,
        /// <summary>Talker failed: no bandwidth.</summary>
        TalkerFailedNoBandwidth = MsrpErrorInsufficientBandwidth,
        /// <summary>Talker failed: insufficient bridge resources.</summary>
        MsrpErrorInsufficientResources = 202,
        /// <summary>Talker failed: no resources.</summary>
        TalkerFailedNoResources = MsrpErrorInsufficientResources,
        /// <summary>Talker failed: insufficient bandwidth for the traffic class.</summary>
        MsrpErrorInsufficientTrafficClassBandwidth = 203,
        /// <summary>Talker failed: latency affected (failure code 3).</summary>
        TalkerFailedEffectsLatency = MsrpErrorInsufficientTrafficClassBandwidth,
        /// <summary>Talker failed: stream id in use by another talker.</summary>
        MsrpErrorStreamIdInUse = 204,
        /// <summary>Talker failed: stream id.</summary>
        TalkerFailedStreamId = MsrpErrorStreamIdInUse,
        /// <summary>Talker failed: destination address already in use.</summary>
        MsrpErrorStreamDestinationAddressInUse = 205,
        /// <summary>Talker failed: destination address in use.</summary>
        TalkerFailedDestAddressInUse = MsrpErrorStreamDestinationAddressInUse,
        /// <summary>Talker failed: preempted by a stream of higher rank.</summary>
        MsrpErrorStreamPreemptedByHigherRank = 206,
        /// <summary>Talker failed: preempted.</summary>
        TalkerFailedPreempted = MsrpErrorStreamPreemptedByHigherRank,
        /// <summary>Talker failed: reported latency changed.</summary>
        MsrpErrorLatencyHasChanged = 207,
        /// <summary>Talker failed: maximum latency.</summary>
        TalkerFailedMaxLatency = MsrpErrorLatencyHasChanged,
        /// <summary>Talker failed: egress port not AVB capable.</summary>
        MsrpErrorEgressPortNotAvbCapable = 208,
        /// <summary>Talker failed: not AVB.</summary>
        TalkerFailedNotAvb = MsrpErrorEgressPortNotAvbCapable,
        /// <summary>Talker failed: use a different destination address.</summary>
        MsrpErrorUseDifferentDestinationAddress = 209,
        /// <summary>Talker failed: destination address.</summary>
        TalkerFailedDestAddress = MsrpErrorUseDifferentDestinationAddress,
        /// <summary>Talker failed: out of MSRP resources.</summary>
        MsrpErrorOutOfMsrpResources = 210,
        /// <summary>Talker failed: out of MSRP resources (strict).</summary>
        TalkerFailedMsrpResourcesStrict = MsrpErrorOutOfMsrpResources,
        /// <summary>Talker failed: out of MMRP resources.</summary>
        MsrpErrorOutOfMmrpResources = 211,
        /// <summary>Talker failed: out of resources, not strict (failure code 11).</summary>
        TalkerFailedMsrpResourcesNotStrict = MsrpErrorOutOfMmrpResources,
        /// <summary>Talker failed: cannot store the destination address.</summary>
        MsrpErrorCannotStoreDestinationAddress = 212,
        /// <summary>Talker failed (failure code 12).</summary>
        TalkerFailed = MsrpErrorCannotStoreDestinationAddress,
        /// <summary>Talker failed: priority is not an SR class priority.</summary>
        MsrpErrorPriorityIsNotAnSrClass = 213,
        /// <summary>Talker failed: priority and rank.</summary>
        TalkerFailedPrioRank = MsrpErrorPriorityIsNotAnSrClass,
        /// <summary>Talker failed: maximum frame size too large.</summary>
        MsrpErrorMaxFrameSizeTooLarge = 214,
        /// <summary>Talker failed: unsupported bridge setting.</summary>
        TalkerFailedBridgeSettings = MsrpErrorMaxFrameSizeTooLarge,
        /// <summary>Talker failed: fan-in ports limit reached.</summary>
        MsrpErrorMaxFanInPortsLimitReached = 215,
        /// <summary>Talker failed: rank (failure code 15).</summary>
        TalkerFailedRank = MsrpErrorMaxFanInPortsLimitReached,
        /// <summary>Talker failed: first value changed for the stream id.</summary>
        MsrpErrorFirstValueChangedForStreamId = 216,
        /// <summary>Talker failed: no transmit delay.</summary>
        TalkerFailedNoTransmitDelay = MsrpErrorFirstValueChangedForStreamId,
        /// <summary>Talker failed: VLAN blocked on egress.</summary>
        MsrpErrorVlanBlockedOnEgress = 217,
        /// <summary>Talker failed: VLAN blocked.</summary>
        TalkerFailedVlanBlocked = MsrpErrorVlanBlockedOnEgress,
        /// <summary>Talker failed: VLAN tagging disabled on egress.</summary>
        MsrpErrorVlanTaggingDisabledOnEgress = 218,
        /// <summary>Talker failed: VLAN tagging disabled.</summary>
        TalkerFailedVlanTaggingDisabled = MsrpErrorVlanTaggingDisabledOnEgress,
        /// <summary>Talker failed: SR class priority mismatch.</summary>
        MsrpErrorSrClassPriorityMismatch = 219,
        /// <summary>Talker failed: SR class priority mismatch.</summary>
        TalkerFailedSrClassPriorityMismatch = MsrpErrorSrClassPriorityMismatch,
        /// <summary>ACMP reported an error.</summary>
        AcmpError = 901,
        /// <summary>Fast connect failed (ACMP status not success).</summary>
        FastConnectFailed = AcmpError,
        /// <summary>Probing is not active yet.</summary>
        Connecting = 902,
        /// <summary>Fast connect in progress.</summary>
        FastConnecting = Connecting,
        /// <summary>Any other error.</summary>
        Other = 903,
        /// <summary>The status could not be worked out.</summary>
        FastConnectUnknown = Other,
        /// <summary>A connection that is to be left out of a configuration.</summary>
        Failure = 998,
        /// <summary>No talker: in a configuration, the listener stream is unbound.</summary>
        Unknown = 999,
    }

    /// <summary>Listener entity id.</summary>
    ulong ListenerEntityId { get; }

    /// <summary>Listener stream index.</summary>
    ushort ListenerStreamIndex { get; }

    /// <summary>Talker entity id.</summary>
    ulong TalkerEntityId { get; }

    /// <summary>Talker stream index.</summary>
    ushort TalkerStreamIndex { get; }

    /// <summary>Kind of connection.</summary>
    AvdeccConnectionType ConnectionType { get; }

    /// <summary>Connection state.</summary>
    AvdeccConnectionStatus Status { get; }
}
