namespace ControllerServiceModel.Datastore.Model;

/// <summary>
/// An entity read from a saved network state: its summary and its configuration.
/// </summary>
public class PreloadedEntityData(PreloadEntityPreview preview)
{
    /// <summary>Summary of the entity.</summary>
    public PreloadEntityPreview Preview { get; } = preview;
    /// <summary>Saved configuration of the entity.</summary>
    public IEntityConfiguration? EntityConfiguration { get; init; }
}
