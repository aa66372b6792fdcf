namespace Communication.Dto.Controller;

/// <summary>
/// Kind of a clock source. The adapter and the model name the stream kinds differently, so those
/// names are aliases of one value. Local is the entity's own clock, which is the internal source.
/// </summary>
public enum ClockSourceTypeDto
{
    Internal,
    External,
    Stream,
    AudioStream,
    ClockInputStream = Stream,
    AudioInputStream = AudioStream,
    Local = Internal
}
