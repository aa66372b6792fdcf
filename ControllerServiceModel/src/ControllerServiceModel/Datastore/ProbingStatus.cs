namespace ControllerServiceModel.Datastore;

/// <summary>
/// Probing state of an input stream (Milan); same values as the AVDECC library's enum.
/// </summary>
public enum ProbingStatus : byte
{
    /// <summary>Stream not bound.</summary>
    Disabled = 0,
    /// <summary>Waiting for the talker.</summary>
    Passive = 1,
    /// <summary>Probing the talker.</summary>
    Active = 2,
    /// <summary>Probing completed.</summary>
    Completed = 3,
}
