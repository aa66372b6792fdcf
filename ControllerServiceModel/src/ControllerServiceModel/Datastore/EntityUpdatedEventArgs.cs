using ControllerServiceModel.Datastore.Model;

namespace ControllerServiceModel.Datastore;

/// <summary>
/// An entity whose property <see cref="PropertyName"/> (a name of <see cref="IAvdeccEntity"/>)
/// changed.
/// </summary>
public class EntityUpdatedEventArgs(IAvdeccEntity entity, string propertyName) : EventArgs
{
    /// <summary>The updated entity.</summary>
    public IAvdeccEntity Entity { get; } = entity;

    /// <summary>Name of the changed property.</summary>
    public string PropertyName { get; } = propertyName;
}
