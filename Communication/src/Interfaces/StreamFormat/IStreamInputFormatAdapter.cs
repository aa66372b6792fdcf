using Communication.Interfaces;

namespace Communication.Interfaces.StreamFormat;

/// <summary>
/// Current formats of input streams.
/// </summary>
public interface IStreamInputFormatAdapter : IBaseAdapter<StreamFormatUpdateReceivedEventArgs>
{
}
