namespace ControllerServiceModel.Datastore.Model;

/// <summary>
/// Clock taken from an audio input stream.
/// </summary>
public class StreamAudioSource(ushort index, string name, ushort streamIndex) : ClockSource(index, name)
{
    /// <summary>Input stream index.</summary>
    public ushort StreamIndex { get; } = streamIndex;
}
