namespace ControllerServiceModel.Datastore;

/// <summary>
/// Kinds of input stream counter. The ND_* and upper-case names are aliases; the stream
/// interrupted counter is the one formerly named stream reset.
/// </summary>
public enum StreamInputCountersType
{
    /// <summary>Media locked.</summary>
    MediaLocked,
    /// <summary>Media locked.</summary>
    MEDIA_LOCKED = MediaLocked,
    /// <summary>Media unlocked.</summary>
    MediaUnlocked,
    /// <summary>Media unlocked.</summary>
    MEDIA_UNLOCKED = MediaUnlocked,
    /// <summary>Stream interrupted (stream reset).</summary>
    StreamReset,
    /// <summary>Stream interrupted.</summary>
    ND_StreamInputCountersType_StreamInterrupted = StreamReset,
    /// <summary>Stream interrupted.</summary>
    STREAM_INTERRUPTED = StreamReset,
    /// <summary>Sequence number mismatch.</summary>
    SeqNumMismatch,
    /// <summary>Sequence number mismatch.</summary>
    ND_StreamInputCountersType_SeqNumMismatch = SeqNumMismatch,
    /// <summary>Media reset.</summary>
    ND_StreamInputCountersType_MediaReset,
    /// <summary>Timestamp uncertain.</summary>
    ND_StreamInputCountersType_TimestampUncertain,
    /// <summary>Unsupported format.</summary>
    UnsupportedFormat,
    /// <summary>Unsupported format.</summary>
    ND_StreamInputCountersType_UnsupportedFormat = UnsupportedFormat,
    /// <summary>Late timestamp.</summary>
    LateTimestamp,
    /// <summary>Late timestamp.</summary>
    ND_StreamInputCountersType_LateTimestamp = LateTimestamp,
    /// <summary>Early timestamp.</summary>
    EarlyTimestamp,
    /// <summary>Early timestamp.</summary>
    ND_StreamInputCountersType_EarlyTimestamp = EarlyTimestamp,
    /// <summary>Frames received.</summary>
    FramesRx,
    /// <summary>Frames received.</summary>
    FRAMES_RX = FramesRx,
    /// <summary>Stream bind lost.</summary>
    ND_StreamInputCountersType_StreamBindLost,
}
