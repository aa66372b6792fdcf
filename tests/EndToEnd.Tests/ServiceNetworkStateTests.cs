/*
 * Runs the network-state and firmware features against the service through a client that already
 * has a network. An exported state must preview the same two entities, and loading it back must
 * restore an entity that was renamed in between, with pending-operation reports that open and then
 * close. A firmware upgrade must report its phases in a fixed order.
 */
using Communication.Interfaces.Controller;
using GrpcAdapters;
using static EndToEnd.Tests.ServiceClient;

namespace EndToEnd.Tests;

/// <summary>
/// Export, preview and apply of a network state, and firmware upgrades (S14, S15).
/// </summary>
public class ServiceNetworkStateTests
{
    [Fact]
    public async Task Exported_state_previews_its_entities_and_applying_it_restores_them()
    {
        using var client = await WithNetwork();
        var exported = await client.Controller.ExportNetworkState(false);

        var preview = await client.Controller.PreloadNetworkState(exported);

        // The preview must hold exactly these two entities, in this order, and only the amplifier
        // may be marked redundant.
        Assert.Equal([(Stagebox, "Stagebox", false), (Amplifier, "Amplifier", true)], preview.Select(p => (p.Id, p.Name, p.IsRedundant)));
        await client.Controller.SetEntityName(Stagebox, "Changed");
        await client.Updated(Stagebox, e => e.Name == "Changed");
        // Counts taken before the load let the later waits search only events recorded after this
        // point, so the earlier rename and earlier pending reports cannot satisfy them.
        var from = client.Entities.Count;
        var pending = client.Listen(new GrpcPendingOperationsAdapter(client.Channel));
        // Waiting for a report with no entities first means pendingFrom starts after that report,
        // so it is not mistaken for the end of the load.
        await pending.WaitFor(e => e.EntityIds.Count == 0);
        var pendingFrom = pending.Count;
        await client.Controller.SubmitLoadNetworkState(exported, new() { [Stagebox] = Stagebox, [Amplifier] = Amplifier });

        await client.Entities.WaitFor(e => e.EntityUpdatedEvent is { Name: "Stagebox" } u && u.Id == Stagebox, from);
        var applying = await pending.IndexOf(e => e.EntityIds.Contains(Stagebox), pendingFrom);
        // The closing empty report must come after the one that names the stagebox, which is why
        // the search starts one past that report's position.
        await pending.WaitFor(e => e.EntityIds.Count == 0, applying + 1);
    }

    [Fact]
    public async Task Firmware_upgrade_streams_its_progress_to_completion()
    {
        using var client = await WithNetwork();
        var reports = new Reports();

        await client.Controller.FirmwareUpgrade(Stagebox, new byte[20000], reports);

        // Each phase in order, ending complete, whatever number of reports each phase makes.
        Assert.Equal([FirmwareUpdateProgressState.Starting, FirmwareUpdateProgressState.Uploading, FirmwareUpdateProgressState.Storing,
            FirmwareUpdateProgressState.Complete], reports.Select(r => r.State).Where((s, i) => i == 0 || s != reports[i - 1].State));
    }

    /// <summary>
    /// Collects every progress report in arrival order so the phases can be checked after the
    /// upgrade returns.
    /// </summary>
    private sealed class Reports : List<FirmwareUpdateProgressData>, IProgress<FirmwareUpdateProgressData>
    {
        public void Report(FirmwareUpdateProgressData value)
        {
            // The lock keeps Add from running for two reports at once if they are made on
            // different threads.
            lock (this) Add(value);
        }
    }
}
