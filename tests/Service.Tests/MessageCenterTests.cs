/*
 * Drives the service's message center through a fixture's fake controllers and checks the log
 * records it raises. The records cover discovery and loss of entities, a listener whose talker
 * leaves and returns, MSRP errors being set and cleared, and debug lines gated by a flag. Each
 * test subscribes to MessageLogged before acting, so the collected list shows the exact order of
 * records.
 */
using ControllerServiceModel.Datastore.Model;
using ControllerServiceModel.MessageCenter;

namespace Service.Tests;

public class MessageCenterTests
{
    [Fact]
    public void Entities_talkers_of_connected_listeners_and_MSRP_errors_are_reported()
    {
        var f = new ServiceFixture();
        var center = f.Service.MessageCenter;
        var logs = new List<MessageCenterLog>();
        center.MessageLogged += (_, log) => logs.Add(log);
        // Talker 20 is discovered before listener 10, so both of the first two records are
        // EntityDiscovered.
        f.Primary.Discover(new FakeEntity { EntityId = 20, IsTalker = true });
        f.Primary.Discover(new FakeEntity { EntityId = 10, IsListener = true, InputStreams = { new AvdeccStream(3, 1, [], []) } });
        f.Primary.StreamInfo.Online(10);
        f.Primary.Connections.Connect(10, 3, 20, 4);

        // With 10 still listening to it, talker 20 going offline yields EntityOffline and then the
        // talker-offline set record; its rediscovery clears that record.
        f.Primary.Offline(20);
        f.Primary.Discover(new FakeEntity { EntityId = 20, IsTalker = true });
        f.Primary.StreamInfo.MsrpError(10, 3, true);
        f.Primary.StreamInfo.MsrpError(10, 3, false);

        Assert.Equal([
            MessageCenterLogType.EntityDiscovered, MessageCenterLogType.EntityDiscovered, MessageCenterLogType.EntityOffline,
            MessageCenterLogType.ListenerConnectionTalkerOfflineSet, MessageCenterLogType.EntityDiscovered,
            MessageCenterLogType.ListenerConnectionTalkerOfflineCleared, MessageCenterLogType.StreamInputMSRPErrorSet,
            MessageCenterLogType.StreamInputMSRPErrorCleared], logs.Select(l => l.Type));
        Assert.Equal(20ul, ((MessageCenterLogWithEntity)logs[2]).EntityId);
        // Skip(3) leaves records 3 to 7, and each of them that carries a connection must name
        // listener 10 stream 3, talker 20 stream 4, AVB index 1.
        foreach (var log in logs.Skip(3).OfType<MessageCenterLogWithConnection>())
            Assert.Equal((10ul, (ushort)3, 20ul, (ushort)4, (ushort)1),
                (log.ListenerEntityId, log.ListenerStreamIndex, log.TalkerEntityId, log.TalkerStreamIndex, log.ListenerAvbIndex));
        Assert.Equal(MessageCenterLogLevel.Error, logs[6].LogLevel);
        Assert.Equal(logs, center.GetMessages());
    }

    [Fact]
    public void A_talker_offline_report_is_cleared_when_the_listener_stream_disconnects()
    {
        var f = new ServiceFixture();
        var logs = new List<MessageCenterLog>();
        f.Service.MessageCenter.MessageLogged += (_, log) => logs.Add(log);
        f.Primary.Discover(new FakeEntity { EntityId = 20 });
        f.Primary.Discover(new FakeEntity { EntityId = 10 });
        f.Primary.StreamInfo.Online(10);
        f.Primary.Connections.Connect(10, 0, 20, 0);
        f.Primary.Offline(20);

        // The listener leaves while its talker is still away, so exactly one cleared record is
        // expected, even though talker 20 is rediscovered afterwards.
        f.Primary.Offline(10);
        f.Primary.Discover(new FakeEntity { EntityId = 20 });

        Assert.Single(logs, l => l.Type == MessageCenterLogType.ListenerConnectionTalkerOfflineCleared);
    }

    [Fact]
    public void Debug_lines_are_reported_only_while_enabled_and_start_up_reports_the_capture_library()
    {
        var f = new ServiceFixture(null, true);
        var center = f.Service.MessageCenter;
        var debug = (ControllerServiceModel.IMessageCenterDebugLogger)center;

        // Logged before DebugLogsEnabled is set, so it must not appear; the overload without an
        // entity is expected to report entity 0.
        debug.DebugLog(5, "hidden");
        center.DebugLogsEnabled = true;
        debug.DebugLog(5, "shown");
        debug.DebugLog("no entity");

        var messages = center.GetMessages();
        Assert.Equal(MessageCenterLogType.CaptureLibraryVersion, messages[0].Type);
        Assert.Equal([(5ul, "shown"), (0ul, "no entity")],
            messages.OfType<MessageCenterLogWithEntityAndText>().Select(m => (m.EntityId, m.Text)));
    }
}
