namespace ControllerServiceModel.Datastore.Model;

/// <summary>
/// An audio unit of an entity.
/// </summary>
public class AudioUnit(ushort index, uint currentFrequency, List<uint> sampleRates, bool supportsSamplingRateConverter) : IAudioUnit
{
    /// <inheritdoc/>
    public ushort Index { get; } = index;
    /// <inheritdoc/>
    public uint CurrentFrequency { get; set; } = currentFrequency;
    /// <inheritdoc/>
    public List<uint> SampleRates { get; } = sampleRates;
    /// <inheritdoc/>
    public bool SupportsSamplingRateConverter { get; } = supportsSamplingRateConverter;
}
