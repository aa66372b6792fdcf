/*
 * Checks the pending-operations store, which merges operation events from the primary and
 * secondary controllers, and a network-state load that applies saved configurations. Each snapshot
 * is the sorted set of pending entity ids at one PendingOperationStateChanged event, so the
 * expected lists read as the store's state over time.
 */
using ControllerService.Datastore.Model;
using ControllerServiceModel.Datastore;
using ControllerServiceModel.Datastore.Model;

namespace Service.Tests;

public class PendingOperationsTests
{
    [Fact]
    public void Entities_stay_pending_while_any_operation_runs_on_either_controller()
    {
        var f = new ServiceFixture();
        var store = f.Service.PendingOperationsDataStore;
        var snapshots = new List<string>();
        store.PendingOperationStateChanged += (_, e) => snapshots.Add(string.Join(",", e.CurrentState.Keys.Order()));

        f.Primary.Pending.Raise(1, "a", PendingOperationState.Pending);
        f.Primary.Pending.Raise(1, "b", PendingOperationState.Pending);
        f.Secondary.Pending.Raise(2, "c", PendingOperationState.Pending);
        f.Primary.Pending.Raise(1, "a", PendingOperationState.Finished);
        f.Primary.Pending.Raise(3, "x", PendingOperationState.Finished);
        f.Primary.Pending.Raise(1, "b", PendingOperationState.Finished);
        ((IManualPendigOperationDataStore)store).IsPending = true;

        // Trace: a starts giving "1"; b adds nothing new; c gives "1,2"; a finishing leaves b
        // running, so no event; x was never pending, so no event; b finishing gives "2"; the
        // manual flag shows as entity 0, giving "0,2".
        Assert.Equal(["1", "1,2", "2", "0,2"], snapshots);
        Assert.Equal([0ul, 2ul], store.GetPendingOperationStates().Keys.Order());
    }

    [Fact]
    public void Saved_configurations_are_applied_to_the_chosen_entities_one_after_the_other()
    {
        var f = new ServiceFixture();
        f.Primary.Discover(new FakeEntity
        {
            EntityId = 10, IsListener = true,
            Configurations = { { 0, new Configuration("a", true) }, { 1, new Configuration("b", false) } }
        });
        f.Primary.Discover(new FakeEntity { EntityId = 20, IsTalker = true });
        // The load maps saved ids 100 and 200 to live entities 10 and 20, so the saved connection
        // from 100 to 200 stream 1 is expected back as 10 to 20 stream 1; only entity 10 gets a
        // SetConfiguration call, to index 1.
        f.Primary.Preloaded[100] = new PreloadedEntityData(new PreloadEntityPreview { EntityId = 100, CurrentConfigurationIndex = 1 })
        {
            EntityConfiguration = new EntityConfiguration(
                new ListenerConfiguration([new AvdeccConnection(100, 0, 200, 1, AvdeccConnectionType.Audio)], new List<ChannelMapping>()), null)
        };
        f.Primary.Preloaded[200] = new PreloadedEntityData(new PreloadEntityPreview { EntityId = 200 })
        {
            EntityConfiguration = new EntityConfiguration(null, new TalkerConfiguration())
        };
        var store = f.Service.PendingOperationsDataStore;
        var snapshots = new List<string>();
        store.PendingOperationStateChanged += (_, e) => snapshots.Add(string.Join(",", e.CurrentState.Keys.Order()));

        f.Service.RedundantAvdeccEntitiesController.SubmitLoadNetworkState(0, "saved", new() { { 10, 100 }, { 20, 200 } });

        // The load runs in the background, so the test waits up to five seconds for four events;
        // the snapshots show 20 becoming pending before 10 finishes.
        Assert.True(SpinWait.SpinUntil(() => snapshots.Count == 4, 5000));
        Assert.Equal(["10", "10,20", "20", ""], snapshots);
        Assert.Equal(["SetConfiguration 10 1"], f.Primary.Calls);
        Assert.Equal([10ul, 20ul], f.Primary.Configurations.Select(c => c.Id));
        var connection = f.Primary.Configurations[0].Configuration.ListenerConfiguration!.Connections.Single();
        Assert.Equal((10ul, 20ul, (ushort)1), (connection.ListenerEntityId, connection.TalkerEntityId, connection.TalkerStreamIndex));
    }
}
