namespace ControllerServiceModel.Datastore.Model;

/// <summary>
/// A configuration of an entity.
/// </summary>
public interface IConfiguration
{
    /// <summary>Configuration name.</summary>
    string Name { get; }
    /// <summary>True for the current configuration.</summary>
    bool IsSelected { get; }
}
