using Communication.Interfaces;

namespace Communication.Interfaces.StreamDynamicInfo;

/// <summary>
/// Presentation times of output streams.
/// </summary>
public interface IStreamOutputDynamicInfoAdapter : IBaseAdapter<OutputStreamDynamicInfoUpdateReceivedEventArgs>
{
    /// <summary>Sets the presentation time of an output stream, in nanoseconds.</summary>
    Task SetPresentationTime(ulong entityId, ushort index, uint presentationTime);
}
