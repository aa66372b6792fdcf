namespace ControllerServiceModel.Datastore.Model;

/// <summary>
/// An input or output stream of an entity.
/// </summary>
public class AvdeccStream(ushort index, ushort avbInterfaceIndex, List<ulong> formats, List<ushort> redundantStreamIndexes) : IAvdeccStream
{
    /// <inheritdoc/>
    public ushort Index { get; } = index;
    /// <inheritdoc/>
    public ushort AvbInterfaceIndex { get; } = avbInterfaceIndex;
    /// <inheritdoc/>
    public ICollection<ulong> Formats { get; } = formats;
    /// <inheritdoc/>
    public ICollection<ushort> RedundantStreamIndexes { get; } = redundantStreamIndexes;
}
