/*
 * End-to-end checks of the error-counter and message-center feeds, run against a real service
 * loaded with the test network.
 */
using System.Text.Json.Nodes;
using Communication.Dto.Counters;
using Communication.Interfaces.MessageCenter;
using GrpcAdapters;
using static EndToEnd.Tests.ServiceClient;

namespace EndToEnd.Tests;

/// <summary>
/// Error counters and message center feeds (S19, S20).
/// </summary>
public class ServiceDiagnosticsTests
{
    [Fact]
    public async Task Counters_feeds_report_entity_and_input_stream_error_counters()
    {
        // Sets a SeqNumMismatch counter of 3 on input stream 1 of entity index 1 in the network
        // file, which the test then expects to see under the amplifier.
        using var client = await WithNetwork(network =>
            Configuration(network, 1)["streamInputs"]!["1"]!["dynamicModel"]!["counters"] = new JsonObject { ["SeqNumMismatch"] = 3 });
        var entityCounters = client.Listen(new GrpcEntityCountersAdapter(client.Channel));
        var streamCounters = client.Listen(new GrpcInputStreamCountersAdapter(client.Channel));

        // The stagebox's entity counters only need to include AecpTimeout, whatever its value.
        await entityCounters.WaitFor(e => e.EntityId == Stagebox && e.Counters.ContainsKey(EntityCountersType.AecpTimeout));
        await streamCounters.WaitFor(e => e.EntityId == Amplifier && e.StreamIndex == 1
                                          && e.Counters.GetValueOrDefault(InputStreamCountersType.SeqNumMismatch) == 3);
    }

    [Fact]
    public async Task Message_center_reports_discoveries_and_debug_logs_when_enabled()
    {
        using var client = await WithNetwork();
        var adapter = new GrpcMessageCenterAdapter(client.Channel);
        var messages = client.Listen(adapter);

        // Discovery messages arrive without debug logs being enabled.
        await messages.WaitFor(e => e.Type == NotificationType.EntityDiscovered && e.EntityId == Amplifier);

        // Once debug logs are enabled, the rename must produce a DebugSystemLog for the stagebox
        // whose text contains the new name.
        await adapter.SetupDebugLogs(true);
        await client.Controller.SetEntityName(Stagebox, "Logged");
        var log = await messages.WaitFor(e => e.Type == NotificationType.DebugSystemLog && e.EntityId == Stagebox);
        Assert.Contains("Logged", log.Text);
    }
}
