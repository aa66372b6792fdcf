/*
 * Converts entity configurations in both directions between the controller datastore model
 * interfaces and the la.atdeccAutomation structures. Going toward automation, only the parts that
 * are present are copied, and absent collections keep the values the constructors give them. Going
 * back, datastore objects are built, and listener connections are rebuilt from stream names and
 * talker identifications. Clock sources pass through the two private GetClockSource overloads: the
 * reverse direction wraps every non-null automation value in LaClockSource, and the forward
 * direction unwraps it through Base, so the enum value survives a round trip. A null talker or
 * listener part stays null in both directions.
 */
namespace DrasaZa
{
    public static class ConfigurationConverter
    {
        /// <summary>
        /// The configuration itself is dereferenced without a check, so it must not be null. A null
        /// EntityName leaves entityName at whatever the constructor set, and the talker and
        /// listener parts are converted by the overloads chosen by their parameter types.
        /// </summary>
        public static la.atdeccAutomation.EntityConfiguration Convert(ControllerServiceModel.Datastore.Model.IEntityConfiguration configuration)
        {
            var result = new la.atdeccAutomation.EntityConfiguration();
            if (configuration.EntityName != null)
            {
                result.entityName = new la.avdecc.entity.model.AvdeccFixedString(configuration.EntityName);
            }
            // An IClockSource implementation that GetClockSource does not recognise throws
            // ArgumentOutOfRangeException here, so a new datastore clock source type needs its own
            // branch there.
            result.clockSource = GetClockSource(configuration.ClockSource);
            if (configuration.ClusterNames != null)
            {
                result.clusterNames = new la.atdeccAutomation.StreamNames();
                foreach (var (key, name) in configuration.ClusterNames)
                {
                    result.clusterNames[key] = new la.avdecc.entity.model.AvdeccFixedString(name);
                }
            }

            result.talkerConfiguration = Convert(configuration.TalkerConfiguration);
            result.listenerConfiguration = Convert(configuration.ListenerConfiguration);

            return result;
        }

        /// <summary>
        /// Each optional collection is copied only when it is non-null. Otherwise the result field
        /// keeps the value set by the TalkerConfiguration constructor, which the reverse conversion
        /// then enumerates.
        /// </summary>
        public static la.atdeccAutomation.EntityConfiguration.TalkerConfiguration? Convert(
            ControllerServiceModel.Datastore.Model.ITalkerConfiguration? configuration)
        {
            if (configuration is null)
            {
                return null;
            }

            var result = new la.atdeccAutomation.EntityConfiguration.TalkerConfiguration();

            if (configuration.ChannelMappings != null)
            {
                var channelMappings = new la.atdeccAutomation.ChannelMappings();
                foreach (var mapping in configuration.ChannelMappings)
                {
                    // AvbClusterIndex feeds clusterIndex. The listener conversion below maps the
                    // same three fields, in a different written order.
                    channelMappings.Add(new la.atdeccAutomation.ChannelMapping()
                    {
                        clusterIndex = mapping.AvbClusterIndex,
                        streamChannel = mapping.StreamChannel,
                        streamIndex = mapping.StreamIndex,
                    });
                }

                result.channelMappings = channelMappings;
            }

            if (configuration.PresentationTimes != null)
            {
                var presentationTimes = new la.atdeccAutomation.StreamPresentationTimes();
                foreach (var (streamIndex, presentationTime) in configuration.PresentationTimes)
                {
                    // The stored value is taken as a nanosecond count, and the reverse conversion
                    // casts count() back to uint.
                    presentationTimes.Add(streamIndex, new std.chrono.nanoseconds(presentationTime));
                }

                result.streamPresentationTimes = presentationTimes;
            }

            if (configuration.StreamNames != null)
            {
                result.streamNames = new la.atdeccAutomation.StreamNames();
                foreach (var (streamIndex, name) in configuration.StreamNames)
                {
                    result.streamNames[streamIndex] = new la.avdecc.entity.model.AvdeccFixedString(name);
                }
            }

            if (configuration.StreamFormats != null)
            {
                result.streamFormats = new la.atdeccAutomation.StreamFormatMap();
                foreach (var (streamIndex, streamFormat) in configuration.StreamFormats)
                {
                    result.streamFormats[streamIndex] = new la.avdecc.entity.model.StreamFormat(streamFormat);
                }
            }

            return result;
        }

        public static la.atdeccAutomation.EntityConfiguration.ListenerConfiguration? Convert(
            ControllerServiceModel.Datastore.Model.IListenerConfiguration? configuration)
        {
            if (configuration is null)
            {
                return null;
            }

            var result = new la.atdeccAutomation.EntityConfiguration.ListenerConfiguration();

            // Connections is enumerated without a null check. A connection with Unknown status
            // records a placeholder talker ID of zero, a Failure connection records nothing, and
            // every other status records the talker entity and stream. Because TryAdd keeps the
            // first entry per listener stream index, later connections on the same stream are
            // dropped. For example, Unknown followed by a live connection on stream 1 leaves the
            // zero placeholder.
            foreach (var connection in configuration.Connections)
            {
                if (connection.Status == ControllerService.Datastore.Model.IAvdeccConnection.AvdeccConnectionStatus.Unknown)
                {
                    // The reverse conversion builds a real connection only when isValid() holds
                    // for entityID. Otherwise it writes an Unknown-status connection, so an
                    // Unknown placeholder returns as Unknown.
                    result.talkerIdentifications.TryAdd(connection.ListenerStreamIndex, new la.avdecc.entity.model.StreamIdentification()
                    {
                        entityID = new la.avdecc.UniqueIdentifier(0),
                    });
                }
                else if (connection.Status != ControllerService.Datastore.Model.IAvdeccConnection.AvdeccConnectionStatus.Failure)
                {
                    result.talkerIdentifications.TryAdd(connection.ListenerStreamIndex, new la.avdecc.entity.model.StreamIdentification()
                    {
                        entityID = new la.avdecc.UniqueIdentifier(connection.TalkerEntityId),
                        streamIndex = connection.TalkerStreamIndex,
                    });
                }
            }

            if (configuration.ChannelMappings != null)
            {
                result.channelMappings = new la.atdeccAutomation.ChannelMappings();

                foreach (var mapping in configuration.ChannelMappings)
                {
                    result.channelMappings.Add(new la.atdeccAutomation.ChannelMapping()
                    {
                        streamIndex = mapping.StreamIndex,
                        streamChannel = mapping.StreamChannel,
                        clusterIndex = mapping.AvbClusterIndex,
                    });
                }
            }

            if (configuration.StreamNames != null)
            {
                result.streamNames = new la.atdeccAutomation.StreamNames();
                foreach (var (streamIndex, name) in configuration.StreamNames)
                {
                    result.streamNames[streamIndex] = new la.avdecc.entity.model.AvdeccFixedString(name);
                }
            }

            return result;
        }

        /// <summary>
        /// entityId is passed down only to the listener conversion, where it becomes the listener
        /// side of every rebuilt connection. The clusterNames map is enumerated without a null
        /// check.
        /// </summary>
        public static ControllerServiceModel.Datastore.Model.IEntityConfiguration Convert(ulong entityId, la.atdeccAutomation.EntityConfiguration entityConfiguration)
        {
            var controllerListenerConfiguration = Convert(entityId, entityConfiguration.listenerConfiguration);
            var controllerTalkerConfiguration = Convert(entityConfiguration.talkerConfiguration);

            var controllerConfiguration = new ControllerServiceModel.Datastore.Model.EntityConfiguration(
                controllerListenerConfiguration, controllerTalkerConfiguration)
            {
                EntityName = entityConfiguration.entityName.toString(),
                ClockSource = GetClockSource(entityConfiguration.clockSource),
                ClusterNames = new Dictionary<ushort, string>(),
            };

            foreach (var (key, name) in entityConfiguration.clusterNames)
            {
                // The ClusterNames dictionary was created empty in the initializer just above and
                // is filled here key by key.
                controllerConfiguration.ClusterNames[key] = name.toString();
            }

            return controllerConfiguration;
        }

        /// <summary>
        /// Unlike the forward conversion, this one enumerates all four collections unconditionally.
        /// The resulting TalkerConfiguration therefore always carries non-null collections, which
        /// may be empty.
        /// </summary>
        public static ControllerServiceModel.Datastore.Model.ITalkerConfiguration? Convert(la.atdeccAutomation.EntityConfiguration.TalkerConfiguration? configuration)
        {
            if (configuration == null)
            {
                return null;
            }

            var channelMappings = configuration.channelMappings.Select(m => new ControllerServiceModel.Datastore.Model.ChannelMapping(m.streamIndex, 
                m.streamChannel, 0, m.clusterIndex)).ToList();
            // count() is narrowed to uint, the type the forward conversion widens from.
            var presentationTimes = configuration.streamPresentationTimes.ToDictionary(kvp => kvp.Key, kvp => (uint)kvp.Value.count());
            return new ControllerServiceModel.Datastore.Model.TalkerConfiguration()
            {
                ChannelMappings = channelMappings,
                PresentationTimes = presentationTimes,
                StreamNames = configuration.streamNames.ToDictionary(kvp => kvp.Key, kvp => kvp.Value.toString()),
                StreamFormats = configuration.streamFormats.ToDictionary(kvp => kvp.Key, kvp => kvp.Value.getValue()),
            };
        }

        /// <summary>
        /// Connections are driven by the keys of streamNames, not of talkerIdentifications. A
        /// listener stream with an identification but no name produces no connection. For example,
        /// names for streams 0 and 1 plus a valid identification only for stream 0 give stream 0 a
        /// connection to that talker and stream 1 an Unknown connection with talker 0 and stream 0.
        /// </summary>
        public static ControllerServiceModel.Datastore.Model.IListenerConfiguration? Convert(ulong entityId, la.atdeccAutomation.EntityConfiguration.ListenerConfiguration? configuration)
        {
            if (configuration == null)
            {
                return null;
            }

            var connections = new List<ControllerService.Datastore.Model.IAvdeccConnection>();
            foreach (ushort streamIndex in configuration.streamNames.Keys)
            {
                // All three checks must pass. A missing entry, a null identification and an
                // invalid entity ID all fall through to the Unknown branch.
                if (configuration.talkerIdentifications.TryGetValue(streamIndex, out var identification) && identification != null && identification.entityID.isValid())
                {
                    connections.Add(new ControllerService.Datastore.Model.AvdeccConnection(entityId,
                        streamIndex, identification.entityID.getValue(),
                        identification.streamIndex, ControllerService.Datastore.Model.AvdeccConnectionType.Unknown));
                }
                else
                {
                    // The Unknown status is set explicitly so that the forward conversion turns
                    // this connection back into a zero-ID placeholder rather than a live talker
                    // link.
                    connections.Add(new ControllerService.Datastore.Model.AvdeccConnection(entityId,
                        streamIndex, 0, 0, ControllerService.Datastore.Model.AvdeccConnectionType.Unknown)
                    {
                        Status = ControllerService.Datastore.Model.IAvdeccConnection.AvdeccConnectionStatus.Unknown,
                    });
                }
            }

            // The same mapping shape as the talker conversion, with 0 passed for the third
            // constructor argument in both places.
            var channelMappings = configuration.channelMappings.Select(m => new ControllerServiceModel.Datastore.Model.ChannelMapping(m.streamIndex,
                   m.streamChannel, 0, m.clusterIndex)).ToList();
            return new ControllerServiceModel.Datastore.Model.ListenerConfiguration(connections, channelMappings)
            {
                StreamNames = configuration.streamNames.ToDictionary(kvp => kvp.Key, kvp => kvp.Value.toString()),
            };
        }

        /// <summary>
        /// Type tests run in order and return on the first match. An LaClockSource hands back its
        /// wrapped enum unchanged, which lets values that came from the automation side pass
        /// through exactly.
        /// </summary>
        private static la.atdeccAutomation.ClockSource? GetClockSource(ControllerServiceModel.Datastore.Model.IClockSource? cs)
        {
            if (cs == null)
            {
                return null;
            }
            if (cs is ControllerServiceModel.Datastore.Model.StreamClockSource scs)
            {
                // Stream clock sources are laid out from InputStream0 onward, so stream index N
                // becomes clock source InputStream0 + N; for example, stream 3 gives InputStream3.
                // Nothing checks that the result is a defined enum member.
                return la.atdeccAutomation.ClockSource.InputStream0 + scs.StreamIndex;
            }
            if (cs is ControllerServiceModel.Datastore.Model.InternalClockSource)
            {
                // Internal and external sources map to the first internal clock and the first
                // external jack input, whatever else the source object holds.
                return la.atdeccAutomation.ClockSource.InternalClock0;
            }
            if (cs is ControllerServiceModel.Datastore.Model.ExternalClockSource)
            {
                return la.atdeccAutomation.ClockSource.ExternalJackInput0;
            }
            if (cs is LaClockSource lacs)
            {
                return lacs.Base;
            }
            throw new ArgumentOutOfRangeException(nameof(cs));
        }

        /// <summary>
        /// Every non-null value becomes an LaClockSource rather than a StreamClockSource,
        /// InternalClockSource or ExternalClockSource, so the forward conversion resolves it
        /// through the LaClockSource branch.
        /// </summary>
        private static ControllerServiceModel.Datastore.Model.IClockSource? GetClockSource(la.atdeccAutomation.ClockSource? cs)
        {
            if (cs is null)
            {
                return null;
            }

            return new LaClockSource(cs.Value);
        }
    }

    /// <summary>
    /// Holds a raw automation clock source enum so it can sit in the datastore model and be
    /// recovered unchanged through Base.
    /// </summary>
    public class LaClockSource(la.atdeccAutomation.ClockSource cs) : ControllerServiceModel.Datastore.Model.IClockSource
    {
        private la.atdeccAutomation.ClockSource _clockSource = cs;

        /// <summary>
        /// Name is the enum member's name, or its number when the value is not a defined member.
        /// </summary>
        public string Name => _clockSource.ToString();

        /// <summary>
        /// Index is the enum's numeric value, not a per-kind index. A stream clock source therefore
        /// reports the value of InputStream0 plus its stream index, not the stream index alone.
        /// </summary>
        public ushort Index => (ushort)_clockSource;

        /// <summary>
        /// This is fixed at false for every wrapped clock source, whatever its kind.
        /// </summary>
        public bool KeepWhenSelectingAsMaster => false;

        public la.atdeccAutomation.ClockSource Base => _clockSource;
    }
}
