namespace ControllerServiceModel.Datastore.Model;

/// <summary>
/// Base of the clock source kinds.
/// </summary>
public abstract class ClockSource(ushort index, string name) : IClockSource
{
    /// <inheritdoc/>
    public ushort Index { get; } = index;
    /// <inheritdoc/>
    public string Name { get; set; } = name;
    /// <inheritdoc/>
    public virtual bool KeepWhenSelectingAsMaster => false;
}
