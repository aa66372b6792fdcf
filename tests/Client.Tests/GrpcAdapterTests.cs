/*
 * Runs each gRPC adapter against an in-process gRPC server whose fake services return fixed data,
 * and checks what the model services built on those adapters make of it. The constructor starts
 * the server on a free local port and opens one channel to it, which every test shares; Dispose
 * kills the server. The streaming fakes write their messages and then hold the call open until the
 * client cancels, so a listening service keeps a live subscription while the test polls with
 * Build.Until. The unary fakes either return canned content or throw statuses with attached
 * details, which exercises the adapter's mapping of errors to typed exceptions.
 */
using Communication.Exceptions;
using Communication.Interfaces.Controller;
using Communication.Interfaces.MessageCenter;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using Grpc.Net.Client;
using GrpcAdapters;
using MilanController.GRPC;
using Model.MessageCenter;
using Model.StreamConnections;
using ClockSourceType = Model.Controller.ClockSourceType;
using ControllerService = Model.Controller.ControllerService;

namespace Client.Tests;

/// <summary>The adapters joined to the model services, against an in-process service over real gRPC.</summary>
public sealed class GrpcAdapterTests : IDisposable
{
    /// <summary>
    /// Hosts the three fake services. It is started in the constructor and killed in Dispose, and
    /// xUnit builds a new instance for each test, so each test gets its own server.
    /// </summary>
    private readonly Server _server;
    /// <summary>
    /// Every adapter a test builds uses this channel, which points at the port the server actually
    /// bound.
    /// </summary>
    private readonly GrpcChannel _channel;

    public GrpcAdapterTests()
    {
        _server = new Server
        {
            Services =
            {
                Controller.BindService(new FakeController()),
                StreamConnections.BindService(new FakeStreamConnections()),
                MessageCenter.BindService(new FakeMessageCenter())
            },
            Ports = { new ServerPort("127.0.0.1", 0, ServerCredentials.Insecure) }
        };
        _server.Start();
        // Port 0 asks the OS for a free port, so the real number is only known after Start. Single
        // holds because exactly one port is configured.
        _channel = GrpcChannel.ForAddress($"http://127.0.0.1:{_server.Ports.Single().BoundPort}");
    }

    /// <summary>
    /// Builds a ControllerService over the real gRPC controller adapter. The stream-info and
    /// analytics collaborators come from test helpers.
    /// </summary>
    private ControllerService NewControllerService() =>
        new(new GrpcControllerAdapter(_channel), Build.StreamInfo(), NoAnalytics.Create());

    [Fact]
    public void EntityOnlineFromServiceShowsUpInGetDevices()
    {
        var service = NewControllerService();
        service.StartListening();

        // Discovery arrives asynchronously over the stream, so the test polls until
        // FakeController's single EntityOnline event has been applied.
        Build.Until(() => service.GetDevices().Count == 1);
        var device = service.GetDevices()[0];
        // The fake sends the wire value MilanCompliance.NotMilan, and the model is expected to
        // show it as NonMilan.
        Assert.Equal((7UL, "Stage box", Model.MilanCompliance.NonMilan), (device.EntityId, device.Name, device.MilanCompliance));
        Assert.Equal(ClockSourceType.ClockInputStream, device.ClockDomains.Single().ClockSources.Single().Type);
        service.StopListening();
    }

    [Fact]
    public async Task AbortedDetailsBecomeTypedExceptions()
    {
        var service = NewControllerService();
        // For entity 1 the fake returns Aborted with reason Locked. This must become
        // EntityLockedException, carrying the entity id from the details and the status message
        // "refused".
        var locked = await Assert.ThrowsAsync<EntityLockedException>(() => service.RequestExclusiveAccess(1));
        Assert.Equal((1UL, "refused"), (locked.EntityId, locked.Message));
        Assert.Equal(2UL, (await Assert.ThrowsAsync<EntityNotDiscoveredException>(() => service.RequestExclusiveAccess(2))).EntityId);
        await service.RequestExclusiveAccess(3); // InvalidArgument is swallowed
        // Entity 4 is Aborted with reason StreamIsRunning, which has no dedicated exception. The
        // exact base CommunicationException is expected.
        Assert.IsType<CommunicationException>(await Assert.ThrowsAsync<CommunicationException>(() => service.RequestExclusiveAccess(4)));
        // Entity 5 falls to the fake's default Unavailable arm. The adapter is expected to wrap
        // the original RpcException as InnerException.
        Assert.IsType<RpcException>((await Assert.ThrowsAsync<CommunicationException>(() => service.RequestExclusiveAccess(5))).InnerException);
    }

    [Fact]
    public async Task NetworkStateIsExportedToFileAndPreloadedFromIt()
    {
        var service = NewControllerService();
        // GetTempFileName creates an empty file. The export writes into it, and the file is
        // deleted once it has been preloaded.
        var path = Path.GetTempFileName();

        // The export goes through DumpNetworkEntities, which returns bytes 7, 8 and 9. The fake's
        // LoadNetworkEntities asserts it receives the same three bytes, so the file must carry
        // them unchanged.
        await service.ExportNetworkState(path, binary: false);
        var preloaded = await service.PreloadNetworkState(path);
        File.Delete(path);

        Assert.Equal(path, preloaded.Path);
        var entity = preloaded.Devices.Single();
        Assert.Equal((3UL, "Saved", 0xA1UL, true), (entity.Id, entity.Name, entity.MacAddress, entity.IsMilanCompilant));
        // The fake lists talker 2 twice in BoundTalkers, yet a single id is expected, so
        // duplicates are dropped on the way into the model.
        Assert.Equal([2UL], entity.BoundTalkersId);
    }

    [Fact]
    public async Task FirmwareUpgradeReportsEachProgressState()
    {
        var service = NewControllerService();
        var reports = new List<FirmwareUpdateProgressData>();

        // The test relies on every report having been made by the time the awaited call returns.
        await service.FirmwareUpgrade(1, [1, 2, 3], new Collect(reports));

        // The server's last state, Complete with progress 100f, is expected as Success with 100.
        Assert.Equal([new(FirmwareUpdateProgressState.Starting, 0), new(FirmwareUpdateProgressState.Uploading, 50),
            new(FirmwareUpdateProgressState.Success, 100)], reports);
    }

    /// <summary>
    /// Unlike Progress&lt;T&gt;, which posts to a captured synchronization context, this adds each
    /// report at once on the calling thread, in call order.
    /// </summary>
    private class Collect(List<FirmwareUpdateProgressData> reports) : IProgress<FirmwareUpdateProgressData>
    {
        public void Report(FirmwareUpdateProgressData value) => reports.Add(value);
    }

    [Fact]
    public void ConnectionStatusesReachTheModelWithTheirErrorText()
    {
        var service = new StreamConnectionsService(new GrpcStreamConnectionsAdapter(_channel));
        service.StartListening();

        // Three connections are streamed, so the test waits until all three are in
        // AvailableConnections before checking any of them.
        Build.Until(() => service.AvailableConnections.Count == 3);
        // Listener 1 has status Connected, so it has no connection error.
        Assert.False(service.GetAvailableConnectionsForListener(1).Single().HasConnectionError);
        // Talker 2 serves listeners 1 and 3.
        Assert.Equal(2, service.GetAvailableConnectionsForTalker(2).Count);
        // The FormatError status is expected to reach the model with this error text.
        Assert.Equal("Different stream formats", service.GetAvailableConnectionsForListener(3).Single().ErrorDetails);
        service.StopListening();
    }

    [Fact]
    public void TalkerOfflineNotificationsAreAggregatedAndEntityOfflineIsLogged()
    {
        var service = new MessageCenterService(new GrpcMessageCenterAdapter(_channel), NoAnalytics.Create());
        service.StartListening();

        // The fake sends six notifications but five messages are expected. The two Set
        // notifications, for streams 0 and 1 of the same listener and talker, become one message,
        // and so do the two Cleared ones. The leading SystemInfo is not among the streamed
        // notifications, so it is produced on the client side.
        Build.Until(() => service.Messages.Count == 5);
        Assert.Equal(
            [NotificationType.SystemInfo, NotificationType.EntityOffline, NotificationType.ListenerConnectionTalkerOfflineSet,
                NotificationType.ListenerConnectionTalkerOfflineCleared, NotificationType.EntityDiscovered],
            service.Messages.Select(m => m.Type));
        // Messages[2] is the aggregated TalkerOfflineSet entry, and its connection keeps talker 2.
        Assert.Equal(2UL, service.Messages[2].Connection!.TalkerEntityId);
        service.StopListening();
    }

    /// <summary>
    /// KillAsync cancels the calls still in progress, which ends the open waits in StreamThenWait.
    /// </summary>
    public void Dispose() => _server.KillAsync().Wait();

    /// <summary>
    /// Writes the messages in order, then keeps the call open until the client cancels it, so the
    /// subscription stays live. ContinueWith absorbs the cancellation, so the call ends without an
    /// error.
    /// </summary>
    private static async Task StreamThenWait<T>(IServerStreamWriter<T> stream, ServerCallContext context, params T[] messages)
    {
        foreach (var message in messages) await stream.WriteAsync(message);
        await Task.Delay(Timeout.Infinite, context.CancellationToken).ContinueWith(_ => { });
    }

    private class FakeController : Controller.ControllerBase
    {
        public override Task ObserveEntityDiscovery(ControllerSubscription request,
            IServerStreamWriter<EntityDiscoverEvent> responseStream, ServerCallContext context)
        {
            // NotMilan here is the gRPC enum value. The test expects it as the model's NonMilan.
            var details = new EntityDetails { Name = "Stage box", MilanCompliance = MilanCompliance.NotMilan };
            details.ClockDomains.Add(new ClockDomain
                { ClockSources = { new ClockSource { Type = MilanController.GRPC.ClockSourceType.ClockInputStream } } });
            // The online event is packed in Any next to its event type, so the client must unpack
            // it according to that type.
            return StreamThenWait(responseStream, context, new EntityDiscoverEvent
            {
                Type = EntityDiscoverEventType.EntityOnline,
                Event = Any.Pack(new EntityOnlineEvent { EntityId = 7, Details = details })
            });
        }

        /// <summary>Dump returns three bytes; loading any content gives one saved entity.</summary>
        public override Task<DumpNetworkEntitiesResponse> DumpNetworkEntities(DumpNetworkEntitiesRequest request,
            ServerCallContext context) =>
            Task.FromResult(new DumpNetworkEntitiesResponse { Content = ByteString.CopyFrom(7, 8, 9) });

        /// <summary>
        /// Returns the same one entity whatever the content, but only after checking that the
        /// content equals the bytes DumpNetworkEntities gave out.
        /// </summary>
        public override Task<LoadNetworkEntitiesResponse> LoadNetworkEntities(LoadNetworkEntitiesRequest request,
            ServerCallContext context)
        {
            Assert.Equal([7, 8, 9], request.Content.ToByteArray());
            return Task.FromResult(new LoadNetworkEntitiesResponse
            {
                Entites = { new DumpNetworkEntity { EntityId = 3, Name = "Saved", MacAddress = 0xA1, IsMilanCompilant = true, BoundTalkers = { 2, 2 } } }
            });
        }

        public override async Task UploadFirmwareUpgrade(FirmwareUpgradeRequest request,
            IServerStreamWriter<FirmwareUpgradeResponse> responseStream, ServerCallContext context)
        {
            // Writes three updates and then returns, which ends the stream. Progress travels as a
            // float.
            foreach (var (state, progress) in new[] { (FirmwareUpgradeState.Starting, 0f), (FirmwareUpgradeState.Uploading, 50f), (FirmwareUpgradeState.Complete, 100f) })
                await responseStream.WriteAsync(new FirmwareUpgradeResponse { EntityId = request.EntityId, State = state, Progress = progress });
        }

        /// <summary>Entity 1 is locked, 2 not discovered, 3 an invalid argument, 4 another abort, 5 unavailable.</summary>
        public override Task<RequestExclusiveAccessResponse> RequestExclusiveAccess(RequestExclusiveAccessRequest request,
            ServerCallContext context)
        {
            // Any id not listed, including 0 and anything above 4, lands in the Unavailable arm.
            var (code, reason) = request.EntityId switch
            {
                1 => (StatusCode.Aborted, AbortedReason.Locked),
                2 => (StatusCode.Aborted, AbortedReason.NotDiscovered),
                3 => (StatusCode.InvalidArgument, AbortedReason.Unknown),
                4 => (StatusCode.Aborted, AbortedReason.StreamIsRunning),
                _ => (StatusCode.Unavailable, AbortedReason.Unknown)
            };
            // The code and message go into a google.rpc.Status whose details carry AbortedDetails.
            // ToRpcException attaches that status to the exception's trailers, where the client
            // can read the details back.
            var status = new Google.Rpc.Status { Code = (int)code, Message = "refused" };
            status.Details.Add(Any.Pack(new AbortedDetails { EntityId = request.EntityId, Reason = reason }));
            throw status.ToRpcException();
        }
    }

    private class FakeStreamConnections : StreamConnections.StreamConnectionsBase
    {
        /// <summary>
        /// Listener 11 and talker 22 form a third, unrelated connection. This lets the per-listener
        /// and per-talker lookups be checked apart from the total of three.
        /// </summary>
        public override Task ObserveAudioStreamConnections(StreamConnectionsSubscription request,
            IServerStreamWriter<Connection> responseStream, ServerCallContext context) =>
            StreamThenWait(responseStream, context,
                new Connection { ListenerEntityId = 1, TalkerEntityId = 2, Status = ConnectionStatus.Connected },
                new Connection { ListenerEntityId = 3, TalkerEntityId = 2, Status = ConnectionStatus.FormatError },
                new Connection { ListenerEntityId = 11, TalkerEntityId = 22, Status = ConnectionStatus.Connected });
    }

    private class FakeMessageCenter : MessageCenter.MessageCenterBase
    {
        /// <summary>
        /// All four talker-offline notifications name listener 1 and talker 2, and differ only in
        /// listener stream index 0 or 1. Entity 9 goes offline first and entity 5 is discovered
        /// last.
        /// </summary>
        public override Task ObserveMessages(MessageCenterSubscription request,
            IServerStreamWriter<MessageCenterNotification> responseStream, ServerCallContext context) =>
            StreamThenWait(responseStream, context,
                Notification(MessageCenterNotificationType.EntityOffline, new MessageCenterParametersEntity { EntityId = 9 }),
                TalkerOffline(MessageCenterNotificationType.ListenerConnectionTalkerOfflineSet, 0),
                TalkerOffline(MessageCenterNotificationType.ListenerConnectionTalkerOfflineSet, 1),
                TalkerOffline(MessageCenterNotificationType.ListenerConnectionTalkerOfflineCleared, 0),
                TalkerOffline(MessageCenterNotificationType.ListenerConnectionTalkerOfflineCleared, 1),
                Notification(MessageCenterNotificationType.EntityDiscovered, new MessageCenterParametersEntity { EntityId = 5 }));

        private static MessageCenterNotification TalkerOffline(MessageCenterNotificationType type, uint listenerStream) =>
            Notification(type, new MessageCenterParametersConnection
                { ListenerEntityId = 1, ListenerStreamIndex = listenerStream, TalkerEntityId = 2 });

        /// <summary>
        /// Every notification gets Info level and the current UTC time, and its parameters are
        /// packed in Any.
        /// </summary>
        private static MessageCenterNotification Notification(MessageCenterNotificationType type, IMessage parameters) => new()
        {
            Type = type, Timestamp = Timestamp.FromDateTime(DateTime.UtcNow),
            LogLevel = MessageCenterNotificationLogLevel.Info, Parameters = Any.Pack(parameters)
        };
    }
}
