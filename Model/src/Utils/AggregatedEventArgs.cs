/*
 * Event arguments that carry a batch of individual event arguments as one read-only list.
 */
namespace Model.Utils;

public class AggregatedEventArgs<TEventArgs> : EventArgs
{
    public AggregatedEventArgs(IReadOnlyList<TEventArgs> aggregatedEvents)
    {
        AggregatedEvents = aggregatedEvents;
    }

    public IReadOnlyList<TEventArgs> AggregatedEvents { get; }
}
