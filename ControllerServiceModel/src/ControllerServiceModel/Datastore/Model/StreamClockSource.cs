namespace ControllerServiceModel.Datastore.Model;

/// <summary>
/// Clock taken from a clock reference (CRF) input stream.
/// </summary>
public class StreamClockSource(ushort index, string name, ushort streamIndex) : ClockSource(index, name)
{
    /// <summary>Input stream index.</summary>
    public ushort StreamIndex { get; } = streamIndex;
}
