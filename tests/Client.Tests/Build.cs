/*
 * Builds discovery DTOs and a StreamInfoService wired to fakes, and gives the tests a polling
 * wait. The tests need that wait because the service may update its state after the call that
 * raised an adapter event has already returned. Online and Updated are meant to be used as a pair:
 * Updated copies most of an Online event and changes only a few fields.
 */
using System.Collections.Immutable;
using Communication.Dto.Controller;
using Model.StreamInfo;

namespace Client.Tests;

/// <summary>Small builders and waits shared by the tests.</summary>
internal static class Build
{
    /// <summary>An entity with one audio input, one audio output and one clock input stream.</summary>
    public static EntityOnlineEventDto Online(ulong id, ulong clockReference = 0,
        MilanCompliance milan = MilanCompliance.Certified, params ClockSourceDto[] sources) =>
        new(id, $"Device {id}", "Vendor", "1.0", "Model",
            [new AvbStreamDto(0, 0, [], [])], [new AvbStreamDto(0, 0, [], [])],
            [new ClockDomainDto(0, clockReference, sources.ToList(), 0)],
            [new AvbStreamDto(0, 0, [], [])], [],
            false, false, 0, 0,
            ImmutableDictionary<ushort, AvbInterfaceDto>.Empty, ImmutableDictionary<ushort, ConfigurationDto>.Empty,
            ImmutableDictionary<ushort, AudioUnitDto>.Empty, milan, 0, false, false, 0, 0);

    /// <summary>
    /// Keeps the id, vendor, firmware, model, streams, clock domains, interfaces, configurations,
    /// audio units and Milan level of the given online event. It swaps in the new name and sets the
    /// locking controller to 42 and the identify flag to true, which ControllerServiceTests then
    /// reads back from the device.
    /// </summary>
    public static EntityUpdatedEventDto Updated(EntityOnlineEventDto o, string name) =>
        new(o.Id, name, o.Vendor, o.Firmware, o.ModelType, o.InputAudioStreams, o.OutputAudioStreams, o.ClockDomains,
            o.InputClockStreams, o.OutputClockStreams, false, false, 0, 0, o.AvbInterfaces, o.Configurations,
            o.AudioUnits, o.Milan, 42, true, 0, 0);

    /// <summary>
    /// The input and output name adapters are two separate fakes, and so are the two format
    /// adapters. A test can pass its own message-center fake so that it can raise notifications;
    /// otherwise a fresh one is created.
    /// </summary>
    public static StreamInfoService StreamInfo(FakeMessageCenterAdapter? messageCenter = null) =>
        new(new FakeNameAdapter(), new FakeNameAdapter(), new FakeFormatAdapter(), new FakeFormatAdapter(),
            new FakeDynamicInfoAdapter(), messageCenter ?? new FakeMessageCenterAdapter());

    /// <summary>Polls until the condition holds; fails after five seconds.</summary>
    public static void Until(Func<bool> condition)
    {
        // The deadline is measured in UTC, and the loop polls every 10 ms until the condition
        // holds or five seconds pass.
        var deadline = DateTime.UtcNow.AddSeconds(5);
        while (!condition() && DateTime.UtcNow < deadline) Thread.Sleep(10);
        // The condition is evaluated once more after the loop. A timeout therefore shows up as an
        // ordinary assertion failure, and a condition that turns true right at the deadline still
        // passes.
        Assert.True(condition());
    }
}
