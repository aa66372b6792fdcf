namespace Communication.Dto.Counters;

/// <summary>
/// Error counters of an input stream.
/// </summary>
public enum InputStreamCountersType
{
    StreamInterrupted,
    SeqNumMismatch,
    UnsupportedFormat,
    LateTimestamp,
    EarlyTimestamp
}
