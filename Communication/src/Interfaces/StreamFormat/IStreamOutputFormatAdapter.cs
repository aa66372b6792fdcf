using Communication.Interfaces;

namespace Communication.Interfaces.StreamFormat;

/// <summary>
/// Current formats of output streams.
/// </summary>
public interface IStreamOutputFormatAdapter : IBaseAdapter<StreamFormatUpdateReceivedEventArgs>
{
}
