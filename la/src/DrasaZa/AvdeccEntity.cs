/*
 * Builds a snapshot of one AVDECC entity from an la.avdecc controlled entity, copying identity,
 * capability, lock, Milan and firmware-upgrade data into plain properties and collections.
 * CreateAvdeccEntity is the only way to make an instance: it reads the current configuration,
 * fills the properties, then runs the Update helpers in a fixed order. Output streams are always
 * copied. Input streams, clock domains, AVB interfaces, configurations and audio units are copied
 * only for Milan devices. After creation, UpdateMediaClockReference can be called again to refresh
 * a clock domain's media clock reference, and it reports whether the value changed.
 */
using System.Diagnostics;
using ControllerService.Datastore.Model;
using ControllerServiceModel;
using ControllerServiceModel.Datastore.Model;
using NLog;

namespace DrasaZa;

public class AvdeccEntity : IAvdeccEntity
{
    /// <summary>
    /// One logger is shared by all instances; only UpdateMediaClockReference writes to it.
    /// </summary>
    private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

    public ulong EntityId { get; init; }

    public ulong EntityModelId { get; init; }

    public string Name { get; set; }

    public string Vendor { get; private set; }

    public string Firmware { get; private set; }

    public string ModelType { get; private set; }

    public string MilanVersion { get; private set; }

    // See http://avdecc.audioscience.com/Docs/AVDECC_1722.1_2021_Final_Draft_13_(January_2021).pdf#page=150 (Annex A.18)
    public bool IsTalker { get; init; }

    // See http://avdecc.audioscience.com/Docs/AVDECC_1722.1_2021_Final_Draft_13_(January_2021).pdf#page=150 (Annex A.18)
    public bool IsListener { get; init; }

    public bool DynamicInputMappingSupported { get; set; }

    public bool DynamicOutputMappingSupported { get; set; }

    public bool IsRedundant { get; private set; }

    public MilanConformance Milan { get; init; }

    public bool HasRedundancyWarning { get; set; }

    /// <summary>
    /// Zero-padded to 16 hex digits, so entity ID 0x1B92 becomes "0x0000000000001B92".
    /// </summary>
    public string EntityIdStr => $"0x{EntityId:X16}";

    /// <summary>
    /// Zero when the entity is not locked; otherwise the ID of the controller that holds the lock.
    /// </summary>
    public ulong LockingControllerEntityId { get; set; }

    public bool IsIdentifying { get; set; }

    public bool IsVirtual { get; init; }

    /// <summary>
    /// Cluster keys gathered from every stream port of the first audio unit in the current
    /// configuration, in port order.
    /// </summary>
    public List<ushort> InputClusterIndexes { get; init; } = new();
    public List<ushort> OutputClusterIndexes { get; init; } = new();

    public FirmwareUpgradeMemoryObject FirmwareUpgrade { get; init; }
    #region Collections

    /// <summary>
    /// Holds at most one domain per index, because UpdateClockDomains adds a domain only when its
    /// index is not already present.
    /// </summary>
    public ICollection<ClockDomain> ClockDomains { get; } = new List<ClockDomain>();

    public ICollection<IAvdeccStream> InputStreams { get; } = new List<IAvdeccStream>();

    public ICollection<IAvdeccStream> OutputStreams { get; } = new List<IAvdeccStream>();

    /// <summary>
    /// Contains all interface indexes for the entity.
    /// </summary>
    public ICollection<ushort> DiscoveredInterfaces { get; } = new List<ushort>();

    /// <summary>
    /// Contains detailed descriptor info only for interfaces available in the current configuration.
    /// </summary>
    public Dictionary<ushort, IAvbInterface> AvbInterfaces { get; } = new();

    /// <summary>
    /// Keyed by configuration index, and holds every configuration of the entity, not just the
    /// current one.
    /// </summary>
    public Dictionary<ushort, IConfiguration> Configurations { get; } = new();

    public Dictionary<ushort, IAudioUnit> AudioUnits { get; } = new();

    #endregion // Collections
    #region Constructor

    /// <summary>
    /// Private, so instances come only from CreateAvdeccEntity, which sets the remaining properties
    /// through its object initializer.
    /// </summary>
    private AvdeccEntity(ulong entityId, string vendor, string modelType, string firmware, bool isVirtual)
    {
        EntityId = entityId;
        Firmware = firmware;
        Vendor = vendor;
        ModelType = modelType;
        IsVirtual = isVirtual;
    }

    #endregion // Constructor

    /// <summary>
    /// Active and EntityOffline are the only statuses whose end-of-chain entity ID is used as the
    /// reference.
    /// </summary>
    private bool IsValidMediaClockChainNodeStatus(la.avdecc.controller.model.MediaClockChainNode.Status status) =>
        status == la.avdecc.controller.model.MediaClockChainNode.Status.Active
        || status == la.avdecc.controller.model.MediaClockChainNode.Status.EntityOffline;

    /// <summary>
    /// Returns false without changing anything when no clock domain has this index. Otherwise it
    /// stores the value and returns true only if it differs from the previous reference, so callers
    /// can skip work when nothing changed.
    /// </summary>
    public bool UpdateMediaClockReference(ushort index, MediaClockChainDeque mcChain)
    {
        var clockDomain = ClockDomains.FirstOrDefault(cd => cd.Index == index);
        if (clockDomain is null)
        {
            return false;
        }
        var oldMediaClockReference = clockDomain.MediaClockReference;
        // The last node of the chain is the one the domain's clock finally traces back to.
        var lastMCNode = mcChain.back();
        // Set the MediaClockReference to a NullUniqueIdentifier if the status is not "invalid", to distinguish a non-connected entity from a stream
        var mediaClockReference = (IsValidMediaClockChainNodeStatus(lastMCNode.status) ? lastMCNode.entityID : la.avdecc.UniqueIdentifier.getNullUniqueIdentifier()).getValue();
        clockDomain.MediaClockReference = mediaClockReference;
        _logger.Debug($"Entity {Utils.EntityIdToHex(EntityId)} domain={index} mediaClockReference={Utils.EntityIdToHex(mediaClockReference)}");
        return mediaClockReference != oldMediaClockReference;
    }

    /// <summary>
    /// Builds the entity in two phases. The object initializer sets the scalar properties, then the
    /// collections are filled. The order of those fills matters: UpdateInputStreams must run before
    /// UpdateClockDomains, because MapClockSource looks up InputStreams by index for stream clock
    /// sources.
    /// </summary>
    internal static AvdeccEntity CreateAvdeccEntity(ulong entityId, la.avdecc.controller.ControlledEntity entity)
    {
        var entityNode = entity.getEntityNode();
        var currentConfigurationIndex = entity.getCurrentConfigurationIndex();
        var currentConfiguration = entity.getCurrentConfigurationNode();
        // Only audio unit 0 of the current configuration is used to derive mapping support and
        // cluster indexes.
        var audioUnit = entity.getCurrentConfigurationNode().audioUnits[0];
        var hasValidInputStreamPort = audioUnit.streamPortInputs.Count > 0;
        var hasValidOutputStreamPort = audioUnit.streamPortOutputs.Count > 0;
        // Both flags stay false when the unit has no ports of that direction.
        var dynamicInputMappingSupported = false;
        var dynamicOutputMappingSupported = false;
        var inputClusterIndexes = new List<ushort>();
        var outputClusterIndexes = new List<ushort>();

        if (hasValidInputStreamPort)
        {
            // Starts true and is ANDed over every port, so one port without a dynamic audio map
            // makes it false. For example, two input ports with true and false give false.
            dynamicInputMappingSupported = true;
            for (ushort spi = 0; spi < audioUnit.streamPortInputs.Count; spi++)
            {
                var streamPortInput = entity.getStreamPortInputNode(currentConfigurationIndex, spi);
                dynamicInputMappingSupported &= streamPortInput.staticModel.hasDynamicAudioMap;

                inputClusterIndexes.AddRange(streamPortInput.audioClusters.Select(c => c.Key));
            }
        }

        if (hasValidOutputStreamPort)
        {
            dynamicOutputMappingSupported = true;
            for (ushort spo = 0; spo < audioUnit.streamPortOutputs.Count; spo++)
            {
                var streamPortOutput = entity.getStreamPortOutputNode(currentConfigurationIndex, spo);
                dynamicOutputMappingSupported &= streamPortOutput.staticModel.hasDynamicAudioMap;

                outputClusterIndexes.AddRange(streamPortOutput.audioClusters.Select(c => c.Key));
            }
        }

        var firmware = entityNode.dynamicModel.firmwareVersion.toString();
        var vendor = string.Empty;
        var modelType = string.Empty;
        // Fallback name, such as "Entity 0x…" built from the ID. It is replaced by the entity's
        // own name whenever the entity node is present.
        var name = "Entity " + Utils.EntityIdToHex(entityId);
        if (entityNode is not null)
        {
            var vendorNameString = entityNode.staticModel.vendorNameString;
            var modelNameString = entityNode.staticModel.modelNameString;
            vendor = entity.getLocalizedString(currentConfigurationIndex, vendorNameString).toString();
            modelType = entity.getLocalizedString(currentConfigurationIndex, modelNameString).toString();
            name = entityNode!.dynamicModel.entityName.toString();
        }

        var milanInfo = entity.getMilanInfo();

        var avdeccEntity = new AvdeccEntity(entityId, vendor, modelType, firmware, entity.isVirtual())
        {
            Name = name,
            EntityModelId = GetModelId(entity),
            DynamicInputMappingSupported = dynamicInputMappingSupported,
            DynamicOutputMappingSupported = dynamicOutputMappingSupported,
            InputClusterIndexes = inputClusterIndexes,
            OutputClusterIndexes = outputClusterIndexes,
            Milan = ResolveMilanConformance(milanInfo, entity.getCompatibilityFlags()),
            MilanVersion = milanInfo is not null ? String.Join('.', BitConverter.GetBytes(milanInfo!.certificationVersion).Select(b => b.ToString()).Reverse()) : null,
            IsRedundant = milanInfo?.featuresFlags.test(la.avdecc.entity.MilanInfoFeaturesFlag.Redundancy) ?? false,
            HasRedundancyWarning = entity.getDiagnostics().redundancyWarning,
            LockingControllerEntityId = entity.getLockState() == la.avdecc.controller.model.LockState.NotLocked ? 0UL : entity.getLockingControllerID().getValue(),
            IsIdentifying = entity.isIdentifying(),
            FirmwareUpgrade = GetFirmwareUpgrade(currentConfiguration),
            IsTalker = entity.getEntity().getTalkerCapabilities().test(la.avdecc.entity.TalkerCapability.Implemented),
            IsListener = entity.getEntity().getListenerCapabilities().test(la.avdecc.entity.ListenerCapability.Implemented)
        };

        // Output streams are copied for every entity, Milan or not.
        UpdateOutputStreams(currentConfiguration, avdeccEntity);
        if (avdeccEntity.Milan != MilanConformance.NonMilan)
        {
            UpdateInputStreams(currentConfiguration, avdeccEntity);
            UpdateClockDomains(entity, currentConfiguration, avdeccEntity);
            UpdateAvbInterfaces(currentConfiguration, avdeccEntity);
            UpdateConfigurations(entity, avdeccEntity);
            UpdateAudioUnits(currentConfiguration, avdeccEntity);

            // Advertised AvbInterfaces from Entity.InterfaceInformation
            foreach (var (interfaceIndex, _) in entity.getEntity().getInterfacesInformation())
            {
                // Covers every interface the entity advertises, which can include interfaces
                // absent from AvbInterfaces.
                avdeccEntity.DiscoveredInterfaces.Add(interfaceIndex);
            }
        }
        else
        {
            // Ignore information for non-Milan devices, simply create an 'empty' audio unit
            avdeccEntity.AudioUnits.Add(0, new AudioUnit(0, 0, new List<uint>() { 0 }, false));
        }
        return avdeccEntity;
    }

    /// <summary>
    /// Treats the top 24 bits of the model ID as a marker. When they are all zeros or all ones, 0
    /// is returned instead of the ID. For example, 0xFFFFFF0000000001 shifted right by 40 gives
    /// 0xFFFFFF, so the method returns 0.
    /// </summary>
    private static ulong GetModelId(la.avdecc.controller.ControlledEntity entity)
    {
        var entityModelId = entity.getEntity().getEntityModelID().getValue();

        switch ((entityModelId >> 40) & 0xFFFFFF)
        {
            case 0x000000:
            case 0xFFFFFF:
                // Unknown / Non-conformant ModelId
                return 0;
        }

        return entityModelId;
    }

    private static FirmwareUpgradeMemoryObject GetFirmwareUpgrade(la.avdecc.controller.model.ConfigurationNode currentConfiguration)
    {
        // On a dictionary, FirstOrDefault returns a default pair with a null Value when nothing
        // matches, which is why the next line checks Value rather than the pair.
        var memoryObject = currentConfiguration.memoryObjects.FirstOrDefault(mo => mo.Value.staticModel.memoryObjectType == la.avdecc.entity.model.MemoryObjectType.FirmwareImage);
        if (memoryObject.Value != null)
        {
            var staticModel = memoryObject.Value.staticModel;
            return new FirmwareUpgradeMemoryObject(memoryObject.Key, staticModel.startAddress, staticModel.maximumLength);
        }
        // A null result means the current configuration has no firmware image memory object.
        return null;
    }

    private static MilanConformance ResolveMilanConformance(la.avdecc.entity.model.MilanInfo milanInfo, CompatibilityFlags compatibilityFlags)
    {
        var isMisbehaving = compatibilityFlags.test(la.avdecc.controller.ControlledEntity.CompatibilityFlag.Misbehaving);
        var isMilan = compatibilityFlags.test(la.avdecc.controller.ControlledEntity.CompatibilityFlag.Milan);

        // A missing MilanInfo, the Misbehaving flag, or the absence of the Milan flag each force
        // NonMilan, whatever the certification version says.
        if (milanInfo is null || isMisbehaving || !isMilan)
        {
            return MilanConformance.NonMilan; // definitely not a standard Milan device
        }
        else if (milanInfo.certificationVersion <= 256 * 256 * 256)
        {
            return MilanConformance.Milan_1_0;
        }
        else
        {
            return MilanConformance.Milan_1_2;
        }
    }

    private static bool IsSampleRateConverterSupported(la.avdecc.controller.model.StreamPortNode inputNode)
    {
        var portFlags = inputNode.staticModel.portFlags;
        // Either asynchronous or synchronous conversion counts as support.
        return portFlags.test(la.avdecc.entity.PortFlag.AsyncSampleRateConv) || portFlags.test(la.avdecc.entity.PortFlag.SyncSampleRateConv);
    }

    private static void UpdateAudioUnits(la.avdecc.controller.model.ConfigurationNode currentConfiguration, AvdeccEntity avdeccEntity)
    {
        foreach (var (audioUnitIndex, auNode) in currentConfiguration.audioUnits)
        {
            // Sample-rate conversion is true only if every input and output stream port declares
            // it. A unit with no ports gets true, because All on an empty set is true. Existing
            // entries with the same index are overwritten.
            avdeccEntity.AudioUnits[audioUnitIndex] = new AudioUnit(audioUnitIndex, auNode.dynamicModel.currentSamplingRate.getValue(), auNode.staticModel.samplingRates.Select(sr => sr.getValue()).ToList(),
                auNode.streamPortInputs.All(spi => IsSampleRateConverterSupported(spi.Value)) &&
                auNode.streamPortOutputs.All(spo => IsSampleRateConverterSupported(spo.Value)));
        }
    }

    private static void UpdateConfigurations(la.avdecc.controller.ControlledEntity entity, AvdeccEntity avdeccEntity)
    {
        var configurations = entity.getEntityNode().configurations;
        var currentConfigurationIndex = entity.getCurrentConfigurationIndex();

        foreach (var (configurationIndex, configurationNode) in configurations)
        {
            var name = $"Configuration {configurationIndex}";
            var localizedDescription = configurationNode.staticModel.localizedDescription;
            // The name comes from the localized string at the description's global offset. When
            // the description is valid but no string exists at that offset, the default
            // "Configuration N" name is kept.
            if (localizedDescription.isValid())
            {
                if (configurationNode.dynamicModel.localizedStrings.TryGetValue(localizedDescription.getGlobalOffset(), out var fixedString))
                {
                    name = fixedString.ToString();
                }
            }
            else
            {
                name = $"Configuration {configurationIndex}";
            }

            // Only the entry whose index equals the current configuration index is marked current.
            avdeccEntity.Configurations[configurationIndex] = new Configuration(name, configurationIndex == currentConfigurationIndex);
        }
    }
    #region StreamInputs/Outputs

    private static void UpdateInputStreams(la.avdecc.controller.model.ConfigurationNode currentConfiguration, AvdeccEntity avdeccEntity)
    {
        foreach (var (streamIndex, streamNode) in currentConfiguration.streamInputs)
        {
            // Each stream keeps its AVB interface index, its format values and its redundant
            // stream indexes as given by the static model.
            avdeccEntity.InputStreams.Add(new AvdeccStream(streamIndex, streamNode.staticModel.avbInterfaceIndex, streamNode.staticModel.formats.Select(f => f.getValue()).ToList(), streamNode.staticModel.redundantStreams.ToList()));
        }
    }

    private static void UpdateOutputStreams(la.avdecc.controller.model.ConfigurationNode currentConfiguration, AvdeccEntity avdeccEntity)
    {
        foreach (var (streamIndex, streamNode) in currentConfiguration.streamOutputs)
        {
            avdeccEntity.OutputStreams.Add(new AvdeccStream(streamIndex, streamNode.staticModel.avbInterfaceIndex, streamNode.staticModel.formats.Select(f => f.getValue()).ToList(), streamNode.staticModel.redundantStreams.ToList()));
        }
    }
    #endregion // StreamInputs/Outputs
    #region AvbInterfaces

    private static void UpdateAvbInterfaces(la.avdecc.controller.model.ConfigurationNode currentConfiguration, AvdeccEntity avdeccEntity)
    {
        foreach (var (interfaceIndex, avbInterfaceNode) in currentConfiguration.avbInterfaces)
        {
            // Wraps the node as is; entries for an index that already exists are replaced.
            avdeccEntity.AvbInterfaces[interfaceIndex] = new AvbInterface(avbInterfaceNode);
        }
    }
    #endregion // AvbInterfaces
    #region ClockDomains

    private static void UpdateClockDomains(la.avdecc.controller.ControlledEntity entity, la.avdecc.controller.model.ConfigurationNode currentConfiguration, AvdeccEntity avdeccEntity)
    {
        foreach (var (index, clockDomainNode) in currentConfiguration.clockDomains)
        {
            // An existing domain with this index is reused and only its media clock reference is
            // refreshed below.
            var clockDomain = avdeccEntity.ClockDomains.FirstOrDefault(cd => cd.Index == index);
            if (clockDomain is null)
            {
                var clockSources = new List<IClockSource>();

                foreach (var descriptorIndex in clockDomainNode.staticModel.clockSources)
                {
                    var clockSource = MapClockSource(entity, avdeccEntity, currentConfiguration.clockSources[descriptorIndex]);
                    if (clockSource is not null)
                    {
                        // Sources of types that MapClockSource does not handle come back null and
                        // are left out of the domain.
                        clockSources.Add(clockSource);
                    }
                }
                // The assert only checks in debug builds.
                Debug.Assert(clockSources.Any(), "Each ClockDomain should contain a valid ClockSourceIndex");

                var clockSourceIndex = clockDomainNode.dynamicModel.clockSourceIndex;
                // First throws InvalidOperationException if no mapped source has the domain's
                // current clock source index.
                var mediaClockSource = clockSources.First(cs => cs.Index == clockSourceIndex);

                clockDomain = new ClockDomain(index, clockSources, mediaClockSource);
                avdeccEntity.ClockDomains.Add(clockDomain);
            }

            var mcChain = clockDomainNode.mediaClockChain; // synchronization chain
            // The change result is not used here, because a new entity has no earlier reference to
            // compare against.
            avdeccEntity.UpdateMediaClockReference(index, mcChain);
        }
    }

    /// <summary>
    /// Returns a source for the Internal, External and InputStream types, and null for any other
    /// type.
    /// </summary>
    private static IClockSource MapClockSource(la.avdecc.controller.ControlledEntity entity, AvdeccEntity avdeccEntity, la.avdecc.controller.model.ClockSourceNode clockSourceNode)
    {
        var staticModel = clockSourceNode.staticModel;
        var name = clockSourceNode.dynamicModel.objectName.toString();
        // An empty object name falls back to the localized description string.
        if (name.Length == 0)
        {
            name = entity.getLocalizedString(staticModel.localizedDescription).toString();
        }

        switch (staticModel.clockSourceType)
        {
            case la.avdecc.entity.model.ClockSourceType.Internal:
                return new InternalClockSource(clockSourceNode.descriptorIndex, name);
            case la.avdecc.entity.model.ClockSourceType.External:
                return new ExternalClockSource(clockSourceNode.descriptorIndex, name);
            case la.avdecc.entity.model.ClockSourceType.InputStream:
                // Needs InputStreams already filled. First throws if no input stream has the
                // source's location index.
                var isCrfStream = Utils.IsCRFStream(avdeccEntity.InputStreams.First(s => s.Index == staticModel.clockSourceLocationIndex));
                // A CRF stream becomes a clock-only source; any other input stream becomes an
                // audio stream source.
                if (isCrfStream)
                {
                    return new StreamClockSource(clockSourceNode.descriptorIndex, name, staticModel.clockSourceLocationIndex);
                }
                else
                {
                    return new StreamAudioSource(clockSourceNode.descriptorIndex, name, staticModel.clockSourceLocationIndex);
                }
            default:
                break;
        }
        return null;
    }
    #endregion // ClockDomains
}
