namespace ControllerServiceModel.Datastore;

/// <summary>
/// Grandmaster of an AVB interface of an entity.
/// </summary>
public record AvbInterfaceGrandmasterStatus(ulong EntityId, ushort AvbInterfaceIndex, ulong GrandmasterId);
