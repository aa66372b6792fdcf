/*
 * Exercises three merged stores (counters, channel mappings and stream info) by filling the fake
 * primary and secondary controllers directly and raising their change events by hand. For a key
 * both controllers hold, each test raises the secondary first, then raises a key only the
 * secondary has, and then raises the primary, so the event lists show which raises get through.
 * Stream info also shows the secondary's value taking over once the primary reports the entity
 * offline.
 */
using ControllerServiceModel.Datastore;
using ControllerServiceModel.Datastore.Model;

namespace Service.Tests;

/// <summary>
/// The primary's data wins; the secondary's counts only where the primary lacks the key, and the
/// secondary's events pass only for such keys.
/// </summary>
public class RedundantStoresTests
{
    private readonly ServiceFixture _f = new();

    [Fact]
    public void Counters_come_from_the_primary_first()
    {
        var store = _f.Service.CountersDataStore;
        var (p, s) = (_f.Primary.Counters, _f.Secondary.Counters);
        p.Entities[1] = new() { { EntityCountersType.AecpRetries, 1 } };
        s.Entities[1] = new() { { EntityCountersType.AecpRetries, 9 } };
        s.Entities[2] = new() { { EntityCountersType.AecpTimeouts, 3 } };
        p.Streams[1] = new() { { 0, new() { { StreamInputCountersType.FramesRx, 5 } } } };
        var entityEvents = new List<(ulong, ulong)>();
        var streamEvents = new List<(ulong, ushort)>();
        store.EntityCountersChanged += (_, e) => entityEvents.Add((e.EntityId, e.Counters.Values.Single()));
        store.InputStreamCountersChanged += (_, e) => streamEvents.Add((e.EntityId, e.StreamIndex));

        // Trace: the secondary's raise for 1 is dropped because the primary holds entity 1; for 2
        // it passes with value 3; the primary's raise for 1 passes with value 1.
        s.RaiseEntity(1);
        s.RaiseEntity(2);
        p.RaiseEntity(1);
        // Entity 1 stream 0 is on the primary, so the secondary's raise for it is dropped; stream
        // 1 is not, so it passes, meaning the key is entity and stream index together.
        s.RaiseStream(1, 0);
        s.RaiseStream(1, 1);
        p.RaiseStream(1, 0);

        Assert.Equal(1ul, store.GetEntityCounters(1)[EntityCountersType.AecpRetries]);
        Assert.Equal(3ul, store.GetEntityCounters(2)[EntityCountersType.AecpTimeouts]);
        Assert.Equal([1ul, 2ul], store.GetEntityIds().Order());
        Assert.Equal([(2ul, 3ul), (1ul, 1ul)], entityEvents);
        Assert.Equal([(1ul, (ushort)1), (1ul, (ushort)0)], streamEvents);
    }

    [Fact]
    public void Channel_mappings_come_from_the_primary_first()
    {
        var store = _f.Service.ChannelMappingsDataStore;
        var (p, s) = (_f.Primary.Mappings, _f.Secondary.Mappings);
        p.Input[1] = [new ChannelMapping(0, 0, 0, 10)];
        s.Input[1] = [new ChannelMapping(0, 1, 0, 10)];
        s.Input[2] = [new ChannelMapping(0, 2, 0, 10)];
        var events = new List<ulong>();
        store.InputMappingsChanged += (_, e) => events.Add(e.EntityId);

        // The same pattern as the counters: events arrive for 2 from the secondary and for 1 from
        // the primary, giving [2, 1].
        s.Raise(1);
        s.Raise(2);
        p.Raise(1);

        Assert.Equal(p.Input[1], store.GetInputMappingsForEntity(1));
        Assert.Equal(s.Input[2], store.GetInputMappingsForEntity(2));
        var all = store.GetInputMappings();
        Assert.Equal((p.Input[1], s.Input[2]), (all[1], all[2]));
        Assert.Equal([2ul, 1ul], events);
    }

    [Fact]
    public void Stream_info_comes_from_the_primary_first_and_entities_are_announced_once()
    {
        var store = _f.Service.StreamInfoDataStore;
        var (p, s) = (_f.Primary.StreamInfo, _f.Secondary.StreamInfo);
        var online = new List<ulong>();
        var offline = new List<ulong>();
        var names = new List<string>();
        store.EntityOnline += (_, id) => online.Add(id);
        store.EntityOffline += (_, id) => offline.Add(id);
        store.InputStreamNameChanged += (_, e) => names.Add(e.Name);

        // Both controllers report entity 1 online, yet EntityOnline fires only once.
        p.Online(1);
        s.Online(1);
        p.InputName(1, 0, "primary");
        s.InputName(1, 0, "secondary");
        s.InputName(1, 1, "secondary only");

        Assert.Equal("primary", store.GetInputStreamNames(1)[0]);
        Assert.Equal(["primary", "secondary only"], names);

        // No EntityOffline fires while the secondary still has the entity, and name reads fall
        // through to the secondary's value; only the secondary going offline announces it.
        p.Offline(1);
        Assert.Empty(offline);
        Assert.Equal("secondary", store.GetInputStreamNames(1)[0]);
        s.Offline(1);
        Assert.Equal([1ul], offline);
        Assert.Equal([1ul], online);
    }
}
