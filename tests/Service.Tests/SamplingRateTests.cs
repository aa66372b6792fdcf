/*
 * Checks SetSamplingRate on the controller. For a Milan entity it sets the audio unit's rate and
 * then the output format at that rate with the current channel count. It issues no calls for a
 * non-Milan entity or for one already at the rate. Formats are only compared through the constants
 * declared here.
 */
using ControllerService.Datastore.Model;
using ControllerServiceModel.Datastore.Model;

namespace Service.Tests;

public class SamplingRateTests
{
    // AAF, 32-bit integer samples: 48 kHz 8 channels, 96 kHz 8 channels, 96 kHz 2 channels.
    private const ulong Aaf48k8ch = 0x0205022002006000;
    private const ulong Aaf96k8ch = 0x020702200200C000;
    private const ulong Aaf96k2ch = 0x020702200080C000;

    [Fact]
    public void Changing_the_rate_sets_the_audio_unit_and_the_AAF_format_with_the_same_channel_count()
    {
        var f = new ServiceFixture();
        f.Primary.Discover(new FakeEntity
        {
            EntityId = 1, IsTalker = true, Milan = MilanConformance.Milan_1_0,
            AudioUnits = { { 0, new AudioUnit(0, 48000, [48000, 96000], false) } },
            OutputStreams = { new AvdeccStream(0, 0, [Aaf48k8ch, Aaf96k2ch, Aaf96k8ch], []) }
        });
        f.Primary.StreamInfo.Online(1);
        f.Primary.StreamInfo.OutputFormat(1, 0, Aaf48k8ch);

        f.Service.RedundantAvdeccEntitiesController.SetSamplingRate(96000, [1]);

        // The audio unit call comes before the stream format call, and the format is printed as
        // sixteen hex digits.
        Assert.Equal(["SetAudioUnitSamplingRate 1 0 96000", $"SetOutputStreamFormat 1 0 {Aaf96k8ch:X16}"], f.Primary.Calls);
    }

    [Fact]
    public void Non_Milan_entities_and_entities_already_at_the_rate_are_left_alone()
    {
        var f = new ServiceFixture();
        f.Primary.Discover(new FakeEntity
        {
            EntityId = 1, Milan = MilanConformance.Milan_1_2,
            AudioUnits = { { 0, new AudioUnit(0, 96000, [48000, 96000], false) } },
            OutputStreams = { new AvdeccStream(0, 0, [Aaf48k8ch, Aaf96k8ch], []) }
        });
        f.Primary.Discover(new FakeEntity
        {
            EntityId = 2, Milan = MilanConformance.NonMilan,
            AudioUnits = { { 0, new AudioUnit(0, 48000, [48000, 96000], false) } }
        });
        f.Primary.StreamInfo.Online(1);
        f.Primary.StreamInfo.OutputFormat(1, 0, Aaf96k8ch);

        f.Service.RedundantAvdeccEntitiesController.SetSamplingRate(96000, [1, 2]);

        Assert.Empty(f.Primary.Calls);
    }
}
