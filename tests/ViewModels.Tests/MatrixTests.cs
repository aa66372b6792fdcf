/*
 * These tests check two view models. The first is the overview matrix, where a cell click binds or
 * unbinds one stream between a listener and a talker. The second is the routing matrix, where a
 * listener is selected, a talker is bound to it and channel clicks add input mappings. Two further
 * checks use a ConnectionsMap and a rebuilt selection to show that map and item state track
 * changes to their source collections and services. Those changes are a replace and a clear, and
 * then cluster renames that reach only the items that currently exist.
 */
using System.Collections.ObjectModel;
using Model.DynamicMappings;
using ViewModels.CommandArgs;
using ViewModels.Overview;
using ViewModels.Routing;
using static ViewModels.Tests.Session;

namespace ViewModels.Tests;

public class MatrixTests
{
    [Fact]
    public async Task Overview_matrix_cell_binds_and_unbinds()
    {
        using var s = new Session();
        var overview = s.Client.MainWindow.Tabs.OfType<OverviewMainTabViewModel>().Single();
        Until(() => overview.Listeners.Count == 2 && overview.Talkers.Count == 2, "overview devices");
        var listener = overview.Listeners.Single(l => l.EntityId == Amplifier);
        var talker = overview.Talkers.Single(t => t.EntityId == Stagebox);
        RedundantConnectionState connection = default;
        // RetreiveConnection writes into the captured connection, so each check inside Until also
        // refreshes the cell state used by the next step.
        bool HasCell() => overview.ConnectionsMap.RetreiveConnection(listener, talker, 0, 0, out connection);

        // A click with no current state binds the stream. The click below passes the connected
        // state back in, and that unbinds it.
        await overview.UpdateStreamBindingCommand.ExecuteAsync(new OverviewMatrixElementClickedCommandArgs(listener, talker, 0, 0, null));
        Until(() => HasCell() && connection.Primary == ConnectionState.Connected, "connected cell");

        await overview.UpdateStreamBindingCommand.ExecuteAsync(new OverviewMatrixElementClickedCommandArgs(listener, talker, 0, 0, connection));
        // The cell must be gone and the service must also report no connection for the amplifier.
        Until(() => !HasCell() && s.Services.StreamConnectionsService.GetAvailableConnectionsForListener(Amplifier).Count == 0, "unbound");

        // A map over a collection whose item is replaced, then cleared, follows both changes.
        var connections = new ObservableCollection<ConnectionData>();
        // This map is built over a local collection, apart from the session's overview, so the
        // test controls each change itself.
        var map = new ConnectionsMap(connections, s.Host);
        // Only the primary state varies; the secondary path is always Unavailable with no further
        // detail.
        ConnectionData Data(ConnectionState state) => new(talker, (ViewOutputStream)talker.Streams[0], listener,
            (ViewInputStream)listener.Streams[0], new RedundantConnectionState(state, null, ConnectionState.Unavailable, null));
        connections.Add(Data(ConnectionState.Connected));
        // Assigning by index replaces the item in place. The map has to drop the Connected entry
        // and show Error.
        connections[0] = Data(ConnectionState.Error);
        Assert.True(map.RetreiveConnection(listener, talker, 0, 0, out connection));
        Assert.Equal(ConnectionState.Error, connection.Primary);
        connections.Clear();
        // After Clear, the listener has no connection left in the map.
        Assert.False(map.ListenerIsConnected(listener));
    }

    [Fact]
    public async Task Routing_matrix_binds_the_talker_to_the_selected_listener_and_a_click_adds_an_input_mapping()
    {
        using var s = new Session();
        var routing = s.Client.MainWindow.Tabs.OfType<RoutingMainTabViewModel>().Single();
        var devices = (RoutingDevicesSectionViewModel)routing.DevicesSectionViewModel;
        var matrix = (ListenersRoutingMatrixViewModel)((RoutingMatrixSectionViewModel)routing.MatrixSectionViewModel).ListenersMatrixViewModel;
        Until(() => devices.Listeners.Count == 2 && matrix.StreamOutputs.Count == 2, "routing devices");
        // Selecting the amplifier as listener is what puts its inputs into the matrix that the
        // bind below works on.
        devices.SelectedListeners.Add(devices.Listeners.Single(d => d.CoreDevice.EntityId == Amplifier));

        await matrix.BindCommand.ExecuteAsync(matrix.BindableStreamOutputs.Single(o => o.EntityId == Stagebox));
        Until(() => matrix.ConnectedStreamInputs.Count == 1, "connected stream input");

        // Both clicks hit the same cell: channel group 0 at arguments 1 and 0. The first click
        // only expands the stream and the group; the second adds the mapping.
        var click = () => matrix.MatrixClickedCommand.ExecuteAsync(
            new RoutingMatrixElementClickedCommandArgs(matrix.ConnectedStreamInputs[0], matrix.ChannelGroups[0], 1, 0));
        await click(); // expands the stream and the channel group
        await click();
        Until(() => s.Services.DynamicMappingsService.GetDynamicInputMappings(Amplifier).Contains(new ChannelMapping(0, 0, 1)), "mapping");
        Until(() => matrix.InputChannelMappings.HasMapping(0, 0, 1, out _), "mapping in the matrix");

        // Items replaced by a new selection no longer follow cluster renames and mappings.
        var oldItem = matrix.ChannelGroups[0].ChannelItems[0];
        var oldInput = (ConnectedInputStream)matrix.ConnectedStreamInputs[0];
        var (itemName, channelName) = (oldItem.Name, oldInput.StreamChannels[0].Name);
        var amplifier = devices.SelectedListeners[0];
        // Clearing the selection and adding the same listener again makes the matrix build new
        // item and input objects.
        devices.SelectedListeners.Clear();
        devices.SelectedListeners.Add(amplifier);
        Until(() => matrix.ChannelGroups[0].ChannelItems[0] != oldItem && matrix.ConnectedStreamInputs[0] != oldInput, "rebuilt");
        // The rename and the mapping happen after the rebuild, so only the new objects should show
        // the new names.
        await s.Services.AudioClustersService.SetInputAudioClusterName([Amplifier], 0, "In A");
        await s.Services.AudioClustersService.SetOutputAudioClusterName([Stagebox], 0, "Out A");
        await s.Services.DynamicMappingsService.SetDynamicOutputMappings(Stagebox, [new ChannelMapping(0, 0, 0)]);
        Until(() => matrix.ChannelGroups[0].ChannelItems[0].Name == "In A"
            && ((ConnectedInputStream)matrix.ConnectedStreamInputs[0]).StreamChannels[0].Name == "Out A", "renamed");
        // The old objects still carry the names they had before the selection was rebuilt.
        Assert.Equal((itemName, channelName), (oldItem.Name, oldInput.StreamChannels[0].Name));
    }
}
