using Communication.Interfaces;

namespace Communication.Interfaces.StreamName;

/// <summary>
/// Names of input streams.
/// </summary>
public interface IStreamInputNameAdapter : IBaseAdapter<StreamNameReceivedEventArgs>
{
    /// <summary>Renames the stream, and its redundant partner too when updateRedundant is set.</summary>
    Task SetStreamName(ulong entityId, uint streamIndex, string name, bool updateRedundant = false);
}
