using Communication.Interfaces;

namespace Communication.Interfaces.Counters;

/// <summary>
/// Error counters of input streams.
/// </summary>
public interface IInputStreamCountersAdapter : IBaseAdapter<InputStreamCountersReceivedEventArgs>
{
}
