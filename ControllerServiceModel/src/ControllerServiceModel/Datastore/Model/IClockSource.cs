namespace ControllerServiceModel.Datastore.Model;

/// <summary>
/// A clock source of a clock domain.
/// </summary>
public interface IClockSource
{
    /// <summary>Clock source index.</summary>
    ushort Index { get; }
    /// <summary>Clock source name.</summary>
    string Name { get; }
    /// <summary>True when the source stays selected when the entity becomes clock reference.</summary>
    bool KeepWhenSelectingAsMaster { get; }
}
