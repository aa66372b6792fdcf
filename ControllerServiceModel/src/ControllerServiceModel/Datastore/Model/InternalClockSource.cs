namespace ControllerServiceModel.Datastore.Model;

/// <summary>
/// The entity's own clock; kept when the entity becomes clock reference.
/// </summary>
public class InternalClockSource(ushort index, string name) : ClockSource(index, name)
{
    /// <inheritdoc/>
    public override bool KeepWhenSelectingAsMaster => true;
}
