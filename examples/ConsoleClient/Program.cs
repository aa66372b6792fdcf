/*
 * Runs the client once from start to finish. It parses the arguments, builds a console host and a
 * client around it, and waits for the primary interface. It may then load a network-state file,
 * waits until the Overview tab shows a listener and a talker on another entity, and prints the
 * devices. Finally it binds the first listener stream to that talker's first stream and waits for
 * the connection. Each failed wait returns 1 early, and 0 comes back only when the connection's
 * primary state reads Connected.
 */
using Communication.Exceptions;
using Model.Controller;
using ViewModels;
using ViewModels.CommandArgs;
using ViewModels.Overview;

namespace ConsoleClient;

/// <summary>
/// The client side of the front end on the console: starts it against a running controller
/// service, prints the devices and connects a listener stream to a talker stream with the
/// Overview matrix command.
/// </summary>
public static class Program
{
    private const string _defaultAddress = "http://127.0.0.1:50051";
    /// <summary>
    /// Applies to each Wait call on its own, so a full run can take several times this long.
    /// </summary>
    private static readonly TimeSpan _timeout = TimeSpan.FromSeconds(10);

    /// <summary>
    /// Arguments: [service address] [network-state file to load] [--interface id]. Returns 0
    /// when the connection is made, 1 otherwise.
    /// </summary>
    public static async Task<int> Main(string[] args)
    {
        var interfaceIndex = Array.IndexOf(args, "--interface");
        var interfaceId = interfaceIndex >= 0 && interfaceIndex + 1 < args.Length ? args[interfaceIndex + 1] : null;
        var positional = args.Where((_, i) => interfaceIndex < 0 || (i != interfaceIndex && i != interfaceIndex + 1)).ToArray();
        var address = positional.Length > 0 ? positional[0] : _defaultAddress;
        var networkFile = positional.Length > 1 ? positional[1] : null;

        // The host is built first because the client takes its services, and only then gets the
        // client back. The client is disposed when Main returns.
        var host = new ConsoleHost(networkFile, interfaceId);
        using var client = new ClientStart(address, host.Services);
        host.Client = client;
        var controller = client.Services.ControllerService;
        Console.WriteLine($"Client started against {address}");
        client.Start();

        if (!Wait(host, () => client.Services.NetworkStateService.IsPrimaryInterfaceOnline))
        {
            Console.WriteLine("The primary interface did not come online.");
            return 1;
        }

        Console.WriteLine($"Primary interface {client.MainWindow.PrimaryInterface?.Id} is online");
        if (networkFile != null)
        {
            try
            {
                // A relative path is made absolute against this process's current directory before
                // it is handed to the controller.
                await controller.LoadVirtualEntities(Path.GetFullPath(networkFile));
                Console.WriteLine($"Loaded {networkFile}");
            }
            catch (CommunicationException ex)
            {
                // E.g. its entities are online already, from an earlier run.
                Console.WriteLine($"Loading {networkFile} failed: {ex.Message}");
            }
        }

        var overview = client.MainWindow.Tabs.OfType<OverviewMainTabViewModel>().Single();
        // The talker must belong to an entity other than the first listener, so the binding never
        // connects an entity to itself.
        if (!Wait(host, () => overview.Listeners.Count > 0 && overview.Talkers.Any(t => t.EntityId != overview.Listeners[0].EntityId)))
        {
            Console.WriteLine("No listener and talker were discovered.");
            return 1;
        }

        Console.WriteLine("Devices:");
        foreach (var device in controller.GetDevices().OrderBy(d => d.Name))
        {
            Console.WriteLine($"  {EntityIdUtils.Format(device.EntityId)}  {device.Name} ({device.Vendor} {device.Type}), " +
                              $"{device.InputAudioStreams.Count} input / {device.OutputAudioStreams.Count} output streams");
        }

        var listener = overview.Listeners[0];
        var talker = overview.Talkers.First(t => t.EntityId != listener.EntityId);
        Console.WriteLine($"Connecting {listener.Name} '{listener.Streams[0].Name}' to {talker.Name} '{talker.Streams[0].Name}'");
        await overview.UpdateStreamBindingCommand.ExecuteAsync(new OverviewMatrixElementClickedCommandArgs(listener, talker, 0, 0, null));

        RedundantConnectionState connection = default;
        var found = false;
        // The result of Wait is ignored: found and connection keep the values of the last poll. A
        // connection that exists but never reaches Connected is still printed, and the final check
        // then returns 1.
        Wait(host, () => (found = overview.ConnectionsMap.RetreiveConnection(listener, talker, 0, 0, out connection))
                    && connection.Primary == ConnectionState.Connected);
        if (!found)
        {
            Console.WriteLine("The connection did not appear.");
            return 1;
        }

        Console.WriteLine($"Connection: {listener.Name} stream {listener.Streams[0].Index} <- {talker.Name} stream {talker.Streams[0].Index}: " +
                          $"{connection.Primary}{(connection.PrimaryError is { } error ? $" ({error})" : "")}");
        return connection.Primary == ConnectionState.Connected ? 0 : 1;
    }

    /// <summary>
    /// Polls the condition on the host's UI thread until it holds or the timeout passes.
    /// </summary>
    private static bool Wait(ConsoleHost host, Func<bool> condition) => SpinWait.SpinUntil(() =>
    {
        // holds is read after RunOnUiThread returns, so the condition only counts if it has run by
        // then.
        var holds = false;
        host.RunOnUiThread(() => holds = condition());
        return holds;
    }, _timeout);
}
