namespace ControllerServiceModel.Datastore;

/// <summary>
/// Dynamic information of an input stream, from which the connection status is worked out.
/// </summary>
public struct StreamInputDynamicInfo
{
    /// <summary>True when the talker reported a failure.</summary>
    public bool HasTalkerFailed { get; set; }

    /// <summary>Probing state of the stream.</summary>
    public ProbingStatus ProbingStatus { get; set; }

    /// <summary>Status of the last ACMP exchange.</summary>
    public AcmpStatus AcmpStatus { get; set; }

    /// <summary>MSRP failure code reported for the talker.</summary>
    public MsrpFailureCode MsrpFailureCode { get; set; }
}
