namespace ControllerServiceModel.Datastore.Model;

/// <summary>
/// An external clock input; kept when the entity becomes clock reference.
/// </summary>
public class ExternalClockSource(ushort index, string name) : ClockSource(index, name)
{
    /// <inheritdoc/>
    public override bool KeepWhenSelectingAsMaster => true;
}
