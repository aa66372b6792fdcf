/*
 * Tests the event aggregator's batching and its serial delivery to handlers, and checks how the
 * natural-sort comparer orders numbers, letter case and null.
 */
using Model.Utils;

namespace Client.Tests;

public class UtilsTests
{
    [Fact]
    public void EventAggregatorDeliversOrderedSerialBatchesAndSurvivesHandlerErrors()
    {
        var aggregator = new EventAggregator<int>();
        var batches = new List<IReadOnlyList<int>>();
        var running = 0;
        var overlapped = false;
        aggregator.Aggregated += (_, e) =>
        {
            overlapped |= Interlocked.Increment(ref running) > 1;
            Thread.Sleep(150); // longer than the window, so later events queue up meanwhile
            lock (batches) batches.Add(e.AggregatedEvents);
            Interlocked.Decrement(ref running);
            // The first batch's handler throws. The second batch still arriving shows that a
            // handler error does not stop delivery.
            if (e.AggregatedEvents.Contains(1)) throw new KeyNotFoundException();
        };

        aggregator.Consume(1);
        aggregator.Consume(2);
        // Events 1 and 2 fall in one window. Waiting until the handler is running makes 3 and 4
        // arrive while it sleeps, so they form a second batch rather than joining the first.
        Build.Until(() => Volatile.Read(ref running) == 1);
        aggregator.Consume(3);
        aggregator.Consume(4);

        Build.Until(() => { lock (batches) return batches.Count == 2; });
        Assert.Equal([[1, 2], [3, 4]], batches);
        Assert.False(overlapped);
    }

    [Fact]
    public void NaturalSortOrdersNumbersByValueIgnoringCase()
    {
        // Numbers compare by value, so 9 sorts before 10, and a 21-digit number beyond ulong's
        // range still sorts last. Null sorts first, and "Mic 9" is expected before "Mic 09".
        string?[] names = ["mic 10", "Mic 9", null, "Mic 09", "Mic", "aux 2", "Mic 100000000000000000000"];

        var sorted = names.Order(Comparers.NaturalSortComparer).ToList();

        Assert.Equal([null, "aux 2", "Mic", "Mic 9", "Mic 09", "mic 10", "Mic 100000000000000000000"], sorted);
    }
}
