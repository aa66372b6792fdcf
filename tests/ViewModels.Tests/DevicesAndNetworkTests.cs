/*
 * Drives the client's devices and network tabs against the in-process service. One test renames a
 * device, switches every device to 96 kHz, then identifies a device after it was unloaded and
 * expects the exception dialog through the host. The other edits the test network's JSON so an
 * input already holds counters, adds a clock-only device, and follows the interrupted-stream error
 * from counting to confirmation in the diagram. Every step waits with Until because service
 * changes reach the view models asynchronously.
 */
using System.Text.Json.Nodes;
using EndToEnd.Tests;
using Model.Counters;
using Model.SamplingRate;
using ViewModels.CommandArgs;
using ViewModels.Devices;
using ViewModels.DialogsAndWindows;
using ViewModels.Network;
using ViewModels.Network.Diagram;
using static ViewModels.Tests.Session;

namespace ViewModels.Tests;

public class DevicesAndNetworkTests
{
    [Fact]
    public async Task Devices_tab_renames_a_device_and_sets_the_sampling_rate_of_all()
    {
        using var s = new Session();
        var tab = s.Client.MainWindow.Tabs.OfType<DevicesMainTabViewModel>().Single();
        Until(() => tab.Devices.Count == 2, "devices tab");
        var stagebox = tab.Devices.Single(d => d.CoreDevice.EntityId == Stagebox);

        await tab.ChangeDeviceNameCommand.ExecuteAsync(new NameChangedCommandArgs("FOH Rack", stagebox));
        // Both the service's device and the tab's view model must show the new name, so the rename
        // has made the full round trip.
        Until(() => s.Services.ControllerService.GetDevice(Stagebox).Name == "FOH Rack" && stagebox.Name == "FOH Rack", "renamed");

        await tab.SamplingRateChangedCommand.ExecuteAsync(Freq.From96kHz);
        Until(() => tab.Devices.All(d => d.SamplingRate == Freq.From96kHz), "96 kHz on every device");
        Assert.Equal(Freq.From96kHz, tab.SelectedSamplingRate);

        // Identifying a device that has just left the network shows the service's error.
        await s.Services.ControllerService.UnloadVirtualEntities([Stagebox]);
        Until(() => tab.Devices.Count == 1, "stagebox gone");
        // The view model captured before the unload still points at an entity the service no
        // longer has.
        await tab.IdentifyCommand.ExecuteAsync(stagebox);
        Assert.Contains(nameof(ExceptionDialogViewModel), s.Host.Calls);
    }

    [Fact]
    public async Task Network_tab_counts_a_listener_whose_error_counter_rose()
    {
        // The amplifier's input already counted sequence-number mismatches before the client saw it.
        var network = JsonNode.Parse(File.ReadAllText(ServiceHost.Data("network.json")))!;
        // The counters are written into the JSON before the session starts, so they are already
        // present when the client first loads the network.
        network["entities"]![1]!["entityNode"]!["configurations"]!["0"]!["streamInputs"]!["0"]!["dynamicModel"]!["counters"] =
            new JsonObject { ["SeqNumMismatch"] = 3, ["StreamInterrupted"] = 0 };
        // The edited copy goes into a fresh temporary folder and is loaded instead of the default
        // network file.
        var file = Path.Combine(Directory.CreateTempSubdirectory().FullName, "network.json");
        File.WriteAllText(file, network.ToJsonString());
        using var s = new Session(file);
        // A device with clock streams only, neither talker nor listener of audio, joins the diagram too.
        var clock = network["entities"]![0]!.DeepClone();
        clock["entity"]!["entityID"] = "0x001B92FFFE000003";
        clock["entity"]!["interfacesInformation"]!["0"]!["macAddress"] = "00:1b:92:00:00:03";
        foreach (var stream in new[] { "streamInputs", "streamOutputs" }.Select(s => clock["entityNode"]!["configurations"]!["0"]![s]!["0"]!))
        {
            // Each stream direction gets this single format both as its only allowed format and as
            // its current one.
            stream["staticModel"]!["formats"] = new JsonArray("0x041060010000BB80");
            stream["dynamicModel"]!["streamFormat"] = "0x041060010000BB80";
        }
        File.WriteAllText(file, new JsonObject { ["entities"] = new JsonArray(clock) }.ToJsonString());
        await s.Services.ControllerService.LoadVirtualEntities(file);
        Until(() => s.Services.ControllerService.GetDevices().Count == 3, "clock device");
        var status = (NetworkStatusViewModel)s.Client.MainWindow.Tabs.OfType<NetworkMainTabViewModel>().Single().NetworkStatusVM;
        var errors = (NetworkErrorsViewModel)status.NetworkErrorsVM;
        var diagram = (NetworkDiagramViewModel)status.NetworkDiagramVM;
        // Each error type has one row; the rows are kept and read again as the counts change.
        var seqNum = errors.Errors.Single(e => e.ErrorType == ErrorType.InputStreamSeqNumMismatch);
        var interrupted = errors.Errors.Single(e => e.ErrorType == ErrorType.InputStreamInterrupted);

        // Binding the stream makes the listener report its unchanged counters again; the talker
        // leaving then interrupts the stream.
        await s.Services.ControllerService.BindStream(Amplifier, 0, Stagebox, 0);
        Until(() => s.Services.StreamConnectionsService.GetAvailableConnectionsForListener(Amplifier).Count == 1, "bound");
        await s.Services.ControllerService.UnloadVirtualEntities([Stagebox]);
        Until(() => interrupted.AffectedDevicesCount == 1, "error counted");
        // The earlier 3 is not counted because the mismatch counter never rose after the client
        // saw it, while the interruption counter went from 0 to 1.
        Assert.Equal(0, seqNum.AffectedDevicesCount);
        Assert.Equal(1ul, s.Services.ErrorCountersService.GetErrorCounterForEntity(Amplifier, ErrorType.InputStreamInterrupted));

        // After the error is selected, the test waits for the amplifier to appear in the diagram
        // layout and confirms the error on it, which brings the affected count back to 0.
        errors.SelectedError = interrupted;
        Until(() => diagram.LayoutDefinition?.ItemsLayout.Keys.OfType<DiagramEntity>().Any(d => d.EntityId == Amplifier) == true, "diagram");
        diagram.ConfirmErrorCommand.Execute(diagram.LayoutDefinition!.ItemsLayout.Keys.OfType<DiagramEntity>().Single(d => d.EntityId == Amplifier));
        Until(() => interrupted.AffectedDevicesCount == 0, "error confirmed");
    }
}
