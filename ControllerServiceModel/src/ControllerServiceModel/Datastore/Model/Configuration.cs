namespace ControllerServiceModel.Datastore.Model;

/// <summary>
/// A configuration of an entity.
/// </summary>
public class Configuration(string name, bool isSelected) : IConfiguration
{
    /// <inheritdoc/>
    public string Name { get; } = name;
    /// <inheritdoc/>
    public bool IsSelected { get; } = isSelected;
}
