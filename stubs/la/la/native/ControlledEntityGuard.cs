// Stands in for the native AVDECC controller library: a guard on an entity.
namespace la.native {

/// <summary>
/// A guard on an entity the controller knows; holds nothing for an unknown entity.
/// </summary>
internal class ControlledEntityGuard {
  public ControlledEntityGuard(ControlledEntity? entity) {
    Entity = entity;
  }

  /// <summary>
  /// The entity, or null.
  /// </summary>
  public ControlledEntity? Entity { get; }
}

}
