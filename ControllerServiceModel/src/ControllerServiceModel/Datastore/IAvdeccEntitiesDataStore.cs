using System.Collections.ObjectModel;
using ControllerServiceModel.Datastore.Model;

namespace ControllerServiceModel.Datastore;

/// <summary>
/// Entities discovered on the network.
/// </summary>
public interface IAvdeccEntitiesDataStore
{
    /// <summary>Raised when an entity comes online.</summary>
    event EventHandler<IAvdeccEntity>? EntityDiscovered;

    /// <summary>Raised with the entity id when an entity goes offline.</summary>
    event EventHandler<ulong>? EntityOffline;

    /// <summary>Raised when a property of an entity changes.</summary>
    event EventHandler<EntityUpdatedEventArgs>? EntityUpdated;

    /// <summary>All discovered entities.</summary>
    ReadOnlyCollection<IAvdeccEntity> GetDiscoveredAvdeccEntities();

    /// <summary>The entity with the given id, or null.</summary>
    IAvdeccEntity? GetEntity(ulong entityId);
}
