/*
 * End-to-end tests that load virtual entities into a running service, send entity commands through
 * the gRPC controller adapter, and wait on the discovery feed for the resulting events. Most tests
 * start from WithNetwork, which puts the primary controller online and waits for the stagebox and
 * amplifier. Some tests edit the network JSON before it is loaded, to add a configuration or clock
 * streams. A feed position read from Count before a command is passed to the wait, so only events
 * after that command can match.
 */
using System.Text.Json.Nodes;
using Communication.Dto.Controller;
using Controller = MilanController.GRPC.Controller;
using GetProgIdRequest = MilanController.GRPC.GetProgIdRequest;
using SetProgIdRequest = MilanController.GRPC.SetProgIdRequest;
using static EndToEnd.Tests.ServiceClient;

namespace EndToEnd.Tests;

/// <summary>
/// Virtual entities, the discovery feed and the commands that change an entity (S4–S9, S11–S13).
/// </summary>
public class ServiceEntityTests
{
    [Fact]
    public async Task Loaded_entities_are_discovered_and_go_offline_when_unloaded()
    {
        using var client = await WithNetwork();
        var amplifier = await client.Entity(Amplifier);
        // The amplifier is expected to load as virtual and Milan certified, with two AVB
        // interfaces.
        Assert.Equal(("Amplifier", true, MilanCompliance.Certified), (amplifier.Name, amplifier.IsVirtual, amplifier.Milan));
        Assert.Equal(2, amplifier.AvbInterfaces.Count);

        await client.Controller.UnloadVirtualEntities([Stagebox, Amplifier]);

        await client.Entities.WaitFor(e => e.EntityOfflineEvent?.Id == Stagebox);
        await client.Entities.WaitFor(e => e.EntityOfflineEvent?.Id == Amplifier);
    }

    [Fact]
    public async Task Rename_and_identify_update_the_entity()
    {
        using var client = await WithNetwork();

        await client.Controller.SetEntityName(Stagebox, "Stage left");
        await client.Updated(Stagebox, e => e.Name == "Stage left");

        // Starting from the current count skips earlier identify events. The off event must come
        // after the on event, hence the search from started + 1.
        var from = client.Entities.Count;
        await client.Controller.Identify(Stagebox, 100);
        var started = await client.Entities.IndexOf(e => e.EntityUpdatedEvent is { IsIdentifying: true } u && u.Id == Stagebox, from);
        await client.Entities.WaitFor(e => e.EntityUpdatedEvent is { IsIdentifying: false } u && u.Id == Stagebox, started + 1);
    }

    [Fact]
    public async Task Exclusive_access_locks_the_entity_for_this_controller_until_released()
    {
        using var client = await WithNetwork();
        // Exports the network state and reads lockState of entity index 1, the amplifier in the
        // test network.
        async Task<string?> LockState() => (string?)JsonNode.Parse(await client.Controller.ExportNetworkState(false))!["entities"]![1]!["lockState"];

        await client.Controller.RequestExclusiveAccess(Amplifier);
        Assert.Equal("Locked", await LockState());

        await client.Controller.ReleaseExclusiveAccess(Amplifier);
        Assert.Equal("NotLocked", await LockState());
    }

    [Fact]
    public async Task Selecting_a_configuration_brings_the_entity_back_with_it()
    {
        using var client = await WithNetwork(network =>
        {
            // Copies configuration 0 as configuration 1 with localized string 2 changed. That
            // string then appears as the name in the entity's configuration list.
            var second = Configuration(network, 0).DeepClone();
            second["dynamicModel"]!["localizedStrings"]!["2"] = "Second";
            network["entities"]![0]!["entityNode"]!["configurations"]!["1"] = second;
        });
        var from = client.Entities.Count;

        // Selecting a configuration makes the stagebox come online again, so the test waits for an
        // online event after from rather than for an update.
        await client.Controller.SelectConfiguration(Stagebox, 1);

        var back = (await client.Entities.WaitFor(e => e.EntityOnlineEvent?.Id == Stagebox, from)).EntityOnlineEvent!;
        Assert.Equal(new ConfigurationDto("Second", true), back.Configurations[1]);
    }

    [Fact]
    public async Task Clock_source_and_sampling_rate_update_the_entity()
    {
        using var client = await WithNetwork();

        // Selects clock source 1 in clock domain 0.
        await client.Controller.SelectClockSource(Stagebox, 0, 1);
        await client.Updated(Stagebox, e => e.ClockDomains.Single().SelectedClockSourceIndex == 1);

        await client.Controller.SetSamplingRate(96000, [Stagebox, Amplifier]);
        await client.Updated(Stagebox, e => e.AudioUnits[0].CurrentSamplingRate == 96000);
        await client.Updated(Amplifier, e => e.AudioUnits[0].CurrentSamplingRate == 96000);
    }

    [Fact]
    public async Task Media_clock_reference_binds_followers_to_its_clock_stream()
    {
        // A clock (CRF) stream output on the amplifier; a CRF input and a clock source on it on the stagebox.
        JsonNode Crf() => JsonNode.Parse("""{"staticModel": {"avbInterfaceIndex": 0, "formats": ["0x041060010000BB80"]}}""")!;
        // The amplifier gets a CRF output 2. The stagebox gets a CRF input 1 and a clock source 2
        // of type InputStream at location 1, and that source is added to clock domain 0's list.
        using var client = await WithNetwork(network =>
        {
            Configuration(network, 1)["streamOutputs"]!["2"] = Crf();
            var follower = Configuration(network, 0);
            follower["streamInputs"]!["1"] = Crf();
            follower["clockSources"]!["2"] = JsonNode.Parse("""{"staticModel": {"clockSourceType": "InputStream", "clockSourceLocationIndex": 1}}""");
            follower["clockDomains"]!["0"]!["staticModel"]!["clockSources"]!.AsArray().Add(2);
        });

        // Making the amplifier the reference is expected to switch the stagebox's domain to clock
        // source 2, the one on the CRF input.
        await client.Controller.SelectClockDomainReference(Amplifier);

        await client.Updated(Stagebox, e => e.ClockDomains.Single() is { ReferenceEntityId: Amplifier, SelectedClockSourceIndex: 2 });
    }

    [Fact]
    public async Task ProgId_is_set_saved_and_the_controller_comes_back_online()
    {
        // A bare client with no network loaded, since only the controller itself is involved.
        using var client = new ServiceClient();
        await client.NetworkState.SetNetworkInterfaces(new() { [0] = await client.ConnectedInterface() });
        await client.Online();
        // The ProgId calls go through the generated gRPC client on the shared channel.
        var controller = new Controller.ControllerClient(client.Channel);
        var from = client.States.Count;

        await controller.SetControllerProgIdAsync(new SetProgIdRequest { Index = 0, ProgId = 0x1234 });

        Assert.Equal(0x1234u, (await controller.GetControllerProgIdAsync(new GetProgIdRequest { Index = 0 })).ProgId);
        // 0x1234 is 4660 in decimal, the value expected in the saved settings JSON.
        Assert.Contains("\"PrimaryProgId\":4660", File.ReadAllText(Path.Combine(client.Host.SettingsDir, "ControllerServiceSettings.json")));
        // The controller is expected to report online again after the change. Starting from from
        // skips the online report seen before it.
        await client.States.WaitFor(e => e.StatusChangedEvent is { Index: 0, IsOnline: true }, from);
    }
}
