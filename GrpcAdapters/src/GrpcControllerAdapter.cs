/*
 * Turns controller operations into calls on a gRPC Controller service client, and turns the
 * server's entity-discovery stream into DTO-based event args. Each command method builds a request
 * message from its arguments and awaits the matching RPC inside SafeClientCall, which comes from
 * the base adapter. ExportNetworkState and PreloadNetworkState call the client directly and return
 * converted replies. On the event side, CreateEventStream and HandleEvent override base-adapter
 * hooks. The first opens the discovery stream. The second unpacks each EntityDiscoverEvent into an
 * online, updated or offline DTO, using the static Build and Map helpers at the bottom, and passes
 * the result to OnEventReceived.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Communication.Dto.Controller;
using Communication.Interfaces.Controller;
using Google.Protobuf;
using Grpc.Core;
using Grpc.Net.Client;
using MilanController.GRPC;
using AudioUnit = MilanController.GRPC.AudioUnit;
using AvbInterface = MilanController.GRPC.AvbInterface;
using Configuration = MilanController.GRPC.Configuration;
using MilanCompliance = Communication.Dto.Controller.MilanCompliance;

namespace GrpcAdapters;

public class GrpcControllerAdapter : GrpcBaseAdapter<EntityDiscoverEvent, EntityDiscoveryEventReceivedEventArgs>,
    IControllerAdapter
{
    /// <summary>
    /// Generated client that every RPC and the discovery stream go through; it is created once in
    /// the constructor and never replaced.
    /// </summary>
    private readonly Controller.ControllerClient _client;

    /// <summary>
    /// Builds a new channel for the address using the base adapter's CommonGrpcChannelOptions, then
    /// delegates to the channel constructor.
    /// </summary>
    public GrpcControllerAdapter(string address) : this(
        GrpcChannel.ForAddress(address, CommonGrpcChannelOptions))
    {
    }

    /// <summary>
    /// Wraps an existing channel, so several adapters can share one connection.
    /// </summary>
    public GrpcControllerAdapter(GrpcChannel channel)
    {
        _client = new Controller.ControllerClient(channel);
    }

    public Task SetEntityName(ulong entityId, string newName)
        => SafeClientCall(async () =>
        {
            await _client.SetEntityNameAsync(new SetEntityNameRequest { EntityId = entityId, Name = newName });
        });

    public Task BindStream(ulong listenerEntityId, ushort listenerStreamIndex, ulong talkerEntityId,
        ushort talkerStreamIndex)
        => SafeClientCall(async () =>
        {
            await _client.BindStreamAsync(new BindStreamRequest
            {
                ListenerEntityId = listenerEntityId,
                ListenerStreamIndex = listenerStreamIndex,
                TalkerEntityId = talkerEntityId,
                TalkerStreamIndex = talkerStreamIndex
            });
        });

    public Task BindFirstCommonStreamOfListeners(List<ulong> listenersEntityId, ulong talkerEntityId, ushort talkerStreamIndex)
        => SafeClientCall(
            async () =>
            {
                // The object initializer sets only scalar fields, because protobuf repeated fields
                // are read-only collections that must be filled after construction.
                var request = new BindFirstCommonStreamOfListenersRequest()
                {
                    TalkerEntityId = talkerEntityId,
                    TalkerStreamIndex = talkerStreamIndex,
                };
                
                // The listener IDs keep the caller's order; an empty list still sends the request
                // with no listeners.
                request.ListenersEntityId.AddRange(listenersEntityId);
                
                await _client.BindFirstCommonStreamOfListenersAsync(request);
            });

    public Task UnbindStream(ulong listenerEntityId, ushort listenerStreamIndex)
        => SafeClientCall(async () =>
        {
            await _client.UnbindStreamAsync(new UnbindStreamRequest
                { ListenerEntityId = listenerEntityId, ListenerStreamIndex = listenerStreamIndex });
        });

    public Task SelectClockDomainReference(ulong entityId)
        => SafeClientCall(async () =>
        {
            await _client.SelectClockDomainReferenceAsync(new SelectClockDomainReferenceRequest
                { ReferenceEntityId = entityId });
        });

    public Task SelectClockSource(ulong entityId, ushort clockDomainIndex, ushort sourceClockIndex)
        => SafeClientCall(async () =>
        {
            await _client.SelectClockSourceAsync(new SelectClockSourceRequest
            {
                EntityId = entityId,
                ClockDomainIndex = clockDomainIndex,
                ClockSourceIndex = sourceClockIndex
            });
        });

    public Task RequestExclusiveAccess(ulong entityId)
        => SafeClientCall(async () =>
        {
            await _client.RequestExclusiveAccessAsync(new RequestExclusiveAccessRequest { EntityId = entityId });
        });

    public Task ReleaseExclusiveAccess(ulong entityId)
        => SafeClientCall(async () =>
        {
            await _client.ReleaseExclusiveAccessAsync(new ReleaseExclusiveAccessRequest
                { EntityId = entityId });
        });

    public Task SelectConfiguration(ulong entityId, uint configurationIndex)
        => SafeClientCall(async () =>
        {
            await _client.SetConfigurationAsync(new SetConfigurationRequest
                { EntityId = entityId, ConfigurationIndex = configurationIndex });
        });

    /// <summary>
    /// Applies one sampling rate to every entity in the list within a single request.
    /// </summary>
    public Task SetSamplingRate(uint samplingRate, IEnumerable<ulong> entityIdList)
        => SafeClientCall(async () =>
        {
            var request = new SetSamplingRateRequest { SamplingRate = samplingRate };
            // A lazily evaluated sequence is enumerated here, once, when the request is built
            // inside SafeClientCall.
            request.EntityIdList.AddRange(entityIdList);
            await _client.SetSamplingRateAsync(request);
        });

    /// <summary>
    /// The RPC accepts a list of entities, but this method always sends a list holding exactly the
    /// one entity given.
    /// </summary>
    public Task Identify(ulong entityId, uint durationMs)
        => SafeClientCall(async () =>
        {
            var request = new IdentifyRequest { DurationMS = durationMs };
            request.EntityIdList.Add(entityId);
            await _client.IdentifyAsync(request);
        });

    public Task LoadVirtualEntities(byte[] bytes)
        => SafeClientCall(async () =>
        {
            // ByteString.CopyFrom copies the array, so changing the caller's buffer after this
            // point does not alter the request.
            await _client.LoadVirtualEntitiesAsync(new LoadVirtualEntitiesRequest { Content = ByteString.CopyFrom(bytes) });
        });

    public Task UnloadVirtualEntities(IEnumerable<ulong> entityIdList)
        => SafeClientCall(async () =>
        {
            var request = new UnloadVirtualEntitiesRequest();
            request.EntityIdList.AddRange(entityIdList);
            await _client.UnloadVirtualEntitiesAsync(request);
        });

    /// <summary>
    /// Unlike the command methods, this calls the client directly, without SafeClientCall, and
    /// returns the raw exported content.
    /// </summary>
    public async Task<byte[]> ExportNetworkState(bool binary)
    {
        var reply = await _client.DumpNetworkEntitiesAsync(new DumpNetworkEntitiesRequest { Binary = binary });
        var bytestring = reply.Content;
        // Copies the reply's ByteString into a new array of the same length, one byte at a time;
        // for example, a 3-byte content yields a 3-byte array in the same order.
        var bytes = new byte[bytestring.Length];
        var index = 0;
        foreach (var b in bytestring)
        {
            bytes[index] = b;
            index++;
        }

        return bytes;
    }

    public async Task<List<PreloadEntityDto>> PreloadNetworkState(byte[] bytes)
    {
        // Sends the file content and gets back descriptions of the entities it contains, for
        // preview before SubmitLoadNetworkState applies them.
        var reply =
            await _client.LoadNetworkEntitiesAsync(
                new LoadNetworkEntitiesRequest { Content = ByteString.CopyFrom(bytes) });
        // Each reply entity becomes a PreloadEntityDto; BoundTalkers is turned into a HashSet, so
        // repeated talker IDs appear only once.
        return reply.Entites.Select(static e => new PreloadEntityDto(e.EntityId, e.Name, e.Vendor, e.ModelType, e.MacAddress,
            e.IsMilanCompilant, e.IsRedundant, e.BoundTalkers.ToHashSet(), e.EntityModelId)).ToList();
    }

    public Task SubmitLoadNetworkState(byte[] bytes, Dictionary<UInt64, UInt64> entityIdToConfiguration)
        => SafeClientCall(async () =>
        {
            // Sends the same content as PreloadNetworkState, together with the caller's choice of
            // configuration for each entity.
            var request = new ApplyNetworkConfigurationsRequest { Content = ByteString.CopyFrom(bytes) };
            
            // Each dictionary entry is copied into the protobuf map. Keys are already unique
            // because the source is a Dictionary; an empty dictionary sends an empty map.
            foreach (var (entityId, config) in entityIdToConfiguration)
            {
                request.EntityIdToConfigurationEntityId.Add(entityId, config);
            }
            
            await _client.ApplyNetworkConfigurationsAsync(request);
        });

    /// <summary>
    /// Firmware upload is a server-streaming call. The whole image goes in one request, and the
    /// server then streams progress messages until it completes the stream.
    /// </summary>
    public Task FirmwareUpgrade(UInt64 entityId, byte[] bytes, IProgress<FirmwareUpdateProgressData> progressHandler, CancellationToken cancellationToken = default)
        => SafeClientCall(async () =>
        {
            // The token is passed to the call so that cancelling it stops the stream. The using
            // declaration disposes the call after the loop ends or throws.
            using var stream = _client.UploadFirmwareUpgrade(new FirmwareUpgradeRequest()
                {EntityId = entityId, Content = ByteString.CopyFrom(bytes)}, cancellationToken: cancellationToken);
            // Reading continues until the server ends the stream. Each non-null message is
            // converted and reported, in arrival order, to the progress handler.
            await foreach (var message in stream.ResponseStream.ReadAllAsync())
            {
                if (message != null)
                {
                    progressHandler.Report(new FirmwareUpdateProgressData(MapFirmwareUpgradeState(message.State),
                        message.Progress));
                }
            }
        });

    /// <summary>
    /// Converts the gRPC upgrade state one-to-one into the DTO state. An unlisted value throws
    /// NotImplementedException, which ends the read loop in FirmwareUpgrade.
    /// </summary>
    private static FirmwareUpdateProgressState MapFirmwareUpgradeState(FirmwareUpgradeState state)
    {
        return state switch
        {
            FirmwareUpgradeState.Starting => FirmwareUpdateProgressState.Starting,
            FirmwareUpgradeState.StartError => FirmwareUpdateProgressState.StartError,
            FirmwareUpgradeState.Uploading => FirmwareUpdateProgressState.Uploading,
            FirmwareUpgradeState.UploadError => FirmwareUpdateProgressState.UploadError,
            FirmwareUpgradeState.Storing => FirmwareUpdateProgressState.Storing,
            FirmwareUpgradeState.StoreError => FirmwareUpdateProgressState.StoreError,
            FirmwareUpgradeState.Complete => FirmwareUpdateProgressState.Complete,
            _ => throw new NotImplementedException()
        };
    }

    /// <summary>
    /// Opens the discovery subscription with an empty ControllerSubscription; the token lets the
    /// stream be cancelled.
    /// </summary>
    protected override AsyncServerStreamingCall<EntityDiscoverEvent> CreateEventStream(CancellationToken token)
        => _client.ObserveEntityDiscovery(new ControllerSubscription(), cancellationToken: token);

    protected override void HandleEvent(EntityDiscoverEvent currentEvent)
    {
        // Only RpcException is caught, and in that case the event is dropped without notice. Other
        // exceptions from unpacking or the mapping helpers, such as NotImplementedException or
        // ArgumentOutOfRangeException, propagate to the caller of HandleEvent.
        try
        {
            // Known event types are unpacked into their DTOs. Any other type produces
            // EntityDiscoveryEventReceivedEventArgs.Unknown rather than throwing, so new server
            // event kinds still reach OnEventReceived.
            var eventArgs = currentEvent.Type switch
            {
                EntityDiscoverEventType.EntityOnline => CreateOnlineEventArgs(currentEvent),
                EntityDiscoverEventType.EntityUpdated => CreateUpdatedEventArgs(currentEvent),
                EntityDiscoverEventType.EntityOffline => CreateOfflineEventArgs(currentEvent),
                var _ => EntityDiscoveryEventReceivedEventArgs.Unknown,
            };
            OnEventReceived(eventArgs);
        }
        catch (Grpc.Core.RpcException)
        {
            // Do nothing
        }
    }

    private static EntityDiscoveryEventReceivedEventArgs CreateOfflineEventArgs(EntityDiscoverEvent currentEvent)
    {
        // The payload is a protobuf Any. Unpack throws InvalidProtocolBufferException if it does
        // not hold the expected message type.
        var entityOfflineEvent = currentEvent.Event.Unpack<EntityOfflineEvent>();
        return new EntityDiscoveryEventReceivedEventArgs(new EntityOfflineEventDto(entityOfflineEvent.EntityId));
    }

    private static EntityDiscoveryEventReceivedEventArgs CreateUpdatedEventArgs(EntityDiscoverEvent currentEvent)
    {
        var entityUpdatedEventArgs = currentEvent.Event.Unpack<EntityUpdatedEvent>();
        // Takes the same Details fields as CreateOnlineEventArgs, except that IsVirtual is not
        // passed, because EntityUpdatedEventDto's constructor takes one argument fewer.
        return new EntityDiscoveryEventReceivedEventArgs(new EntityUpdatedEventDto(entityUpdatedEventArgs.EntityId,
            entityUpdatedEventArgs.Details.Name,
            entityUpdatedEventArgs.Details.Vendor, entityUpdatedEventArgs.Details.Firmware,
            entityUpdatedEventArgs.Details.ModelType,
            BuildStreamsCollection(entityUpdatedEventArgs.Details.AudioInputStreams),
            BuildStreamsCollection(entityUpdatedEventArgs.Details.AudioOutputStreams),
            BuildClockDomainsCollection(entityUpdatedEventArgs.Details.ClockDomains),
            BuildStreamsCollection(entityUpdatedEventArgs.Details.ClockInputStreams),
            BuildStreamsCollection(entityUpdatedEventArgs.Details.ClockOutputStreams),
            entityUpdatedEventArgs.Details.DynamicInputMappingSupported,
            entityUpdatedEventArgs.Details.DynamicOutputMappingSupported,
            entityUpdatedEventArgs.Details.InputClusterCount, entityUpdatedEventArgs.Details.OutputClusterCount,
            BuildAvbInterfaces(entityUpdatedEventArgs.Details.AvbInterfaces),
            BuildConfigurations(entityUpdatedEventArgs.Details.Configurations),
            BuildAudioUnits(entityUpdatedEventArgs.Details.AudioUnits), MapMilanCompliance(entityUpdatedEventArgs.Details.MilanCompliance), 
            entityUpdatedEventArgs.Details.LockingControllerEntityId, 
            entityUpdatedEventArgs.Details.IsIdentifying,
            entityUpdatedEventArgs.Details.FirmwareUpgradeMaxLength,
            entityUpdatedEventArgs.Details.EntityModelId
            ));
    }

    private static EntityDiscoveryEventReceivedEventArgs CreateOnlineEventArgs(EntityDiscoverEvent currentEvent)
    {
        var entityOnlineEventArgs = currentEvent.Event.Unpack<EntityOnlineEvent>();
        // Argument order must match EntityOnlineEventDto's constructor exactly. Several
        // neighbouring arguments share types, such as the two mapping flags, the cluster counts
        // and the entity IDs, so a swap would still compile.
        return new EntityDiscoveryEventReceivedEventArgs(new EntityOnlineEventDto(entityOnlineEventArgs.EntityId,
            entityOnlineEventArgs.Details.Name,
            entityOnlineEventArgs.Details.Vendor, entityOnlineEventArgs.Details.Firmware,
            entityOnlineEventArgs.Details.ModelType,
            BuildStreamsCollection(entityOnlineEventArgs.Details.AudioInputStreams),
            BuildStreamsCollection(entityOnlineEventArgs.Details.AudioOutputStreams),
            BuildClockDomainsCollection(entityOnlineEventArgs.Details.ClockDomains),
            BuildStreamsCollection(entityOnlineEventArgs.Details.ClockInputStreams),
            BuildStreamsCollection(entityOnlineEventArgs.Details.ClockOutputStreams),
            entityOnlineEventArgs.Details.DynamicInputMappingSupported,
            entityOnlineEventArgs.Details.DynamicOutputMappingSupported,
            entityOnlineEventArgs.Details.InputClusterCount, entityOnlineEventArgs.Details.OutputClusterCount,
            BuildAvbInterfaces(entityOnlineEventArgs.Details.AvbInterfaces),
            BuildConfigurations(entityOnlineEventArgs.Details.Configurations),
            BuildAudioUnits(entityOnlineEventArgs.Details.AudioUnits),
            MapMilanCompliance(entityOnlineEventArgs.Details.MilanCompliance),
            entityOnlineEventArgs.Details.LockingControllerEntityId, 
            entityOnlineEventArgs.Details.IsIdentifying,
            entityOnlineEventArgs.Details.IsVirtual,
            entityOnlineEventArgs.Details.FirmwareUpgradeMaxLength,
            entityOnlineEventArgs.Details.EntityModelId));
    }

    /// <summary>
    /// Maps the three gRPC compliance values to the DTO enum of the same names. Any other value
    /// throws NotImplementedException, which HandleEvent does not catch.
    /// </summary>
    private static MilanCompliance MapMilanCompliance(MilanController.GRPC.MilanCompliance milanCompliance)
    {
        return milanCompliance switch
        {
            MilanController.GRPC.MilanCompliance.NotMilan => MilanCompliance.NotMilan,
            MilanController.GRPC.MilanCompliance.NotCertified => MilanCompliance.NotCertified,
            MilanController.GRPC.MilanCompliance.Certified => MilanCompliance.Certified,
            _ => throw new NotImplementedException()
        };
    }

    private static ImmutableDictionary<ushort, AudioUnitDto> BuildAudioUnits(Google.Protobuf.Collections.MapField<UInt32, AudioUnit> audioUnits)
    {
        // Map keys are uint but DTO keys are ushort, so the cast keeps only the low 16 bits. For
        // example, keys 1 and 65537 both become 1, and ToDictionary then throws ArgumentException
        // for the duplicate key.
        return audioUnits.ToDictionary(kvp => (ushort)kvp.Key, kvp => new AudioUnitDto(kvp.Value.CurrentSamplingRate, kvp.Value.SupportedSamplingRates.ToList(), kvp.Value.SupportsSamplingRateConverter)).ToImmutableDictionary();
    }

    private static ImmutableDictionary<ushort, ConfigurationDto> BuildConfigurations(Google.Protobuf.Collections.MapField<UInt32, Configuration> configurations)
    {
        // Uses the same key narrowing as BuildAudioUnits; each configuration keeps only its name
        // and selected flag.
        return configurations.ToDictionary(kvp => (ushort)kvp.Key, kvp => new ConfigurationDto(kvp.Value.Name, kvp.Value.IsSelected)).ToImmutableDictionary();
    }

    private static ImmutableDictionary<ushort, AvbInterfaceDto> BuildAvbInterfaces(Google.Protobuf.Collections.MapField<UInt32, AvbInterface> avbInterfaces)
    {
        // Uses the same key narrowing. AsPath is copied into a List, so the DTO does not hold the
        // protobuf repeated field.
        return avbInterfaces.ToDictionary(kvp => (ushort)kvp.Key, kvp => new AvbInterfaceDto(kvp.Value.MacAddress, kvp.Value.ClockIdentity, kvp.Value.PropagationDelay, kvp.Value.AsPath.ToList())).ToImmutableDictionary();
    }

    private static List<AvbStreamDto> BuildStreamsCollection(Google.Protobuf.Collections.RepeatedField<Stream> audioStreams)
    {
        // Produces one AvbStreamDto per stream, in server order. The RedundantStreams and
        // StreamFormats values are passed to the DTO as they arrive.
        return audioStreams.ToList().ConvertAll(s => new AvbStreamDto(s.Index, s.AvbInterface, s.RedundantStreams, s.StreamFormats));
    }

    private static List<ClockDomainDto> BuildClockDomainsCollection(Google.Protobuf.Collections.RepeatedField<ClockDomain> clockDomains)
    {
        // Each clock domain's sources are converted through BuildClockSource, preserving order; an
        // empty source list gives an empty list.
        return clockDomains.ToList().ConvertAll(cd => new ClockDomainDto(cd.Index, cd.MediaClockReference, cd.ClockSources.ToList().ConvertAll(cs => BuildClockSource(cs)), cd.SelectedClockSourceIndex));
    }

    private static ClockSourceDto BuildClockSource(ClockSource clockSource)
    {
        // The source index is narrowed to UInt16 by an unchecked cast, so an index of 65536
        // becomes 0.
        return new ClockSourceDto((UInt16)clockSource.Index, clockSource.Name, GetClockSourceTypeDto(clockSource.Type), clockSource.StreamIndex);
    }

    private static ClockSourceTypeDto GetClockSourceTypeDto(ClockSourceType type)
    {
        // An unknown clock source type throws ArgumentOutOfRangeException naming the value. The
        // other enum mappers in this class throw NotImplementedException instead.
        return type switch
        {
            ClockSourceType.Internal => ClockSourceTypeDto.Internal,
            ClockSourceType.External => ClockSourceTypeDto.External,
            ClockSourceType.ClockInputStream => ClockSourceTypeDto.ClockInputStream,
            ClockSourceType.AudioInputStream => ClockSourceTypeDto.AudioInputStream,
            var _ => throw new ArgumentOutOfRangeException(nameof(type), $"Not expected type value: {type}")
        };
    }
}
