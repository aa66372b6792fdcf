namespace ControllerServiceModel.Datastore;

/// <summary>
/// Link state of an AVB interface of an entity.
/// </summary>
public record AvbInterfaceInfoStatus(ulong EntityId, ushort AvbInterfaceIndex, bool IsLinkUp);
