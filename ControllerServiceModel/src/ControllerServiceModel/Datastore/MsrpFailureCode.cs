namespace ControllerServiceModel.Datastore;

/// <summary>
/// MSRP failure code reported for a talker: the IEEE 802.1Q reservation failure code, same
/// values as the AVDECC library's enum. A talker-failed connection status is 200 + this code.
/// </summary>
public enum MsrpFailureCode : byte
{
    /// <summary>No failure.</summary>
    NoFailure = 0,
    /// <summary>1: insufficient bandwidth.</summary>
    FailedBandwidth = 1,
    /// <summary>2: insufficient bridge resources.</summary>
    FailedNoResources = 2,
    /// <summary>3: insufficient bandwidth for the traffic class.</summary>
    FailedEffectsLatency = 3,
    /// <summary>4: stream id in use by another talker.</summary>
    FailedStreamUniqueId = 4,
    /// <summary>5: destination address already in use.</summary>
    FailedStreamDestAddressInUse = 5,
    /// <summary>6: preempted by a stream of higher rank.</summary>
    FailedPreempted = 6,
    /// <summary>7: reported latency changed.</summary>
    FailedMaxLatency = 7,
    /// <summary>8: egress port is not AVB capable.</summary>
    FailedNotAvbTalker = 8,
    /// <summary>9: use a different destination address.</summary>
    FailedDestAddress = 9,
    /// <summary>10: out of MSRP resources.</summary>
    FailedOutOfMsrpResourcesStrict = 10,
    /// <summary>11: out of MMRP resources.</summary>
    FailedOutOfMsrpResourcesNotStrict = 11,
    /// <summary>12: cannot store the destination address.</summary>
    Failed = 12,
    /// <summary>13: priority is not an SR class priority.</summary>
    FailedStreamPrioRank = 13,
    /// <summary>14: maximum frame size too large for the medium.</summary>
    FailedNotSupportedSetting = 14,
    /// <summary>15: fan-in ports limit reached.</summary>
    FailedStreamRank = 15,
    /// <summary>16: first value changed for a registered stream id.</summary>
    FailedNoTransmitDelay = 16,
    /// <summary>17: VLAN blocked on the egress port.</summary>
    FailedVlanBlocked = 17,
    /// <summary>18: VLAN tagging disabled on the egress port.</summary>
    FailedVlanTaggingDisabled = 18,
    /// <summary>19: SR class priority mismatch.</summary>
    FailedSrClassPriorityMismatch = 19,
}
