namespace ViewModels.CommonObservables;

/// <summary>
/// Whether a device can run the chosen sampling rate.
/// </summary>
public enum DeviceSamplingRateState
{
    /// <summary>Runs at the rate.</summary>
    Complying,
    /// <summary>Runs at another supported rate with sample-rate conversion.</summary>
    SrcApplied,
    /// <summary>Cannot run at the rate.</summary>
    Error
}
