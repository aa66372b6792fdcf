namespace ViewModels.Navigation;

/// <param name="EntityId">EntityId of a device containing the target stream.</param>
/// <param name="StreamIndex">Index of the target stream.</param>
public record EntityStream(ulong EntityId, ushort StreamIndex);
