/*
 * Exercises the stream features on a client that already has a stagebox and an amplifier. Binding,
 * unbinding and binding the first common stream must each show up as a connection event. Stream
 * names, an input format and a presentation time set through the adapters must come back on their
 * feeds. An added input mapping and a cluster name must come back on theirs. Each check waits on a
 * feed that was listened to before the command was sent, so the resulting event cannot be missed.
 */
using Communication.Dto.DynamicMappings;
using Communication.Dto.StreamConnection;
using Communication.Interfaces.StreamConnections;
using GrpcAdapters;
using static EndToEnd.Tests.ServiceClient;

namespace EndToEnd.Tests;

/// <summary>
/// Connections, stream information, channel mappings and cluster names over their feeds (S10, S16–S18).
/// </summary>
public class ServiceStreamTests
{
    [Fact]
    public async Task Bound_stream_appears_in_the_connections_feed_until_unbound()
    {
        using var client = await WithNetwork();
        var connections = client.Listen(new GrpcStreamConnectionsAdapter(client.Channel));
        // An event matches only when both its type and its whole connection agree: the amplifier's
        // given listener stream fed by stagebox talker stream 0.
        bool Is(StreamConnectionReceivedEventArgs e, StreamConnectionEventType type, ushort listenerStream) =>
            e.Type == type && e.Connection == new StreamConnectionDto(Amplifier, listenerStream, Stagebox, 0);

        await client.Controller.BindStream(Amplifier, 0, Stagebox, 0);
        await connections.WaitFor(e => Is(e, StreamConnectionEventType.Connected, 0));

        await client.Controller.UnbindStream(Amplifier, 0);
        await connections.WaitFor(e => Is(e, StreamConnectionEventType.Disconnected, 0));

        // Starting the search after the events seen so far means the last wait needs a fresh
        // Connected event, not the one from the first bind.
        var from = connections.Count;
        await client.Controller.BindFirstCommonStreamOfListeners([Amplifier], Stagebox, 0);
        await connections.WaitFor(e => Is(e, StreamConnectionEventType.Connected, 0), from);
    }

    [Fact]
    public async Task Stream_names_formats_and_presentation_time_come_through_their_feeds()
    {
        using var client = await WithNetwork();
        var outputNames = client.Listen(new GrpcStreamOutputNameAdapter(client.Channel));
        var inputNames = client.Listen(new GrpcStreamInputNameAdapter(client.Channel));
        var formats = client.Listen(new GrpcStreamInputFormatAdapter(client.Channel));
        // This adapter is kept in its own variable because SetPresentationTime is called on the
        // same adapter whose feed is watched.
        var presentation = new GrpcStreamOutputDynamicInfoAdapter(client.Channel);
        var dynamicInfo = client.Listen(presentation);

        // The amplifier's stream 1 must report this format without any command from the test.
        await formats.WaitFor(e => e.EntityId == Amplifier && e.StreamIndex == 1 && e.Format == 0x0205022002006000);

        await new GrpcStreamOutputNameAdapter(client.Channel).SetStreamName(Stagebox, 0, "Mix");
        await outputNames.WaitFor(e => e.EntityId == Stagebox && e.StreamIndex == 0 && e.Name == "Mix");

        // Stream 0 is named with updateRedundant set, but the check is on stream 1. Its name comes
        // back with the suffix that the expected text shows.
        await new GrpcStreamInputNameAdapter(client.Channel).SetStreamName(Amplifier, 0, "Main", updateRedundant: true);
        await inputNames.WaitFor(e => e.EntityId == Amplifier && e.StreamIndex == 1 && e.Name == "Main (s)");

        // The value set here must come back unchanged on the dynamic-info feed for the same entity
        // and stream.
        await presentation.SetPresentationTime(Stagebox, 0, 1_500_000);
        await dynamicInfo.WaitFor(e => e.EntityId == Stagebox && e.StreamIndex == 0 && e.PresentationTime == 1_500_000);
    }

    [Fact]
    public async Task Added_input_mapping_and_cluster_name_come_through_their_feeds()
    {
        using var client = await WithNetwork();
        var mappingsAdapter = new GrpcInputMappingsAdapter(client.Channel);
        var mappings = client.Listen(mappingsAdapter);
        var clustersAdapter = new GrpcInputAudioClusterAdapter(client.Channel);
        var clusters = client.Listen(clustersAdapter);

        await mappingsAdapter.AddMapping([Stagebox], new DynamicMappingsDto(0, 1, 1));
        // The mapping is found by value among the entity's reported mappings, so other mappings on
        // the stagebox do not affect the check.
        await mappings.WaitFor(e => e.EntityId == Stagebox && e.Mappings.Contains(new DynamicMappingsDto(0, 1, 1)));

        await clustersAdapter.SetAudioClusterName([Stagebox], 1, "Vocals");
        // Cluster index 1 has to come back as the same index together with the new name.
        await clusters.WaitFor(e => e.EntityId == Stagebox && e.AudioClusterIndex == 1 && e.Name == "Vocals");
    }
}
