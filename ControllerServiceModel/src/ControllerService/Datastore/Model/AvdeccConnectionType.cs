namespace ControllerService.Datastore.Model;

/// <summary>
/// Kind of stream connection.
/// </summary>
public enum AvdeccConnectionType
{
    /// <summary>Not known.</summary>
    Unknown = 0,
    /// <summary>Audio stream.</summary>
    Audio = 1,
    /// <summary>Media stream, the kind the stream connections feed publishes.</summary>
    Streaming = Audio,
    /// <summary>Clock reference (CRF) stream.</summary>
    Timing = 2,
    /// <summary>Connection undone by unbinding all streams of an entity.</summary>
    Unicast = 3,
    /// <summary>Requested by a controller client.</summary>
    Controller = 4,
    /// <summary>Secondary connection of a redundant pair.</summary>
    RedundantSecondary = 5,
    /// <summary>Prepared redundant media connection.</summary>
    PrecompiledRedundantMedia = 6,
    /// <summary>Listener stream without a connection.</summary>
    Disconnected = 7,
}
