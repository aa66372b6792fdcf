using Communication.Interfaces;

namespace Communication.Interfaces.Counters;

/// <summary>
/// Error counters of entities.
/// </summary>
public interface IEntityCountersAdapter : IBaseAdapter<EntityCountersReceivedEventArgs>
{
}
