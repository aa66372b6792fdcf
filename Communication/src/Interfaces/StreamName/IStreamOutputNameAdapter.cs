using Communication.Interfaces;

namespace Communication.Interfaces.StreamName;

/// <summary>
/// Names of output streams.
/// </summary>
public interface IStreamOutputNameAdapter : IBaseAdapter<StreamNameReceivedEventArgs>
{
    /// <summary>Renames the stream, and its redundant partner too when updateRedundant is set.</summary>
    Task SetStreamName(ulong entityId, uint streamIndex, string name, bool updateRedundant = false);
}
