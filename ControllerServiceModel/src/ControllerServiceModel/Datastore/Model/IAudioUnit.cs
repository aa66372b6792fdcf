namespace ControllerServiceModel.Datastore.Model;

/// <summary>
/// An audio unit of an entity.
/// </summary>
public interface IAudioUnit
{
    /// <summary>Audio unit index.</summary>
    ushort Index { get; }
    /// <summary>Current sampling rate (Hz).</summary>
    uint CurrentFrequency { get; set; }
    /// <summary>Supported sampling rates (Hz).</summary>
    List<uint> SampleRates { get; }
    /// <summary>True when the unit has a sampling rate converter.</summary>
    bool SupportsSamplingRateConverter { get; }
}
