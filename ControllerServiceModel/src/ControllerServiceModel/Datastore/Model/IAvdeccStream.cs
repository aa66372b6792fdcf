namespace ControllerServiceModel.Datastore.Model;

/// <summary>
/// An input or output stream of an entity.
/// </summary>
public interface IAvdeccStream
{
    /// <summary>Stream index.</summary>
    ushort Index { get; }
    /// <summary>Index of the AVB interface that carries the stream.</summary>
    ushort AvbInterfaceIndex { get; }
    /// <summary>Supported stream formats.</summary>
    ICollection<ulong> Formats { get; }
    /// <summary>Indexes of the redundant partner streams.</summary>
    ICollection<ushort> RedundantStreamIndexes { get; }
}
