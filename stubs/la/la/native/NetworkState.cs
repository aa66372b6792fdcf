// Stands in for the native AVDECC controller library: network state files.
//
// Network state file format
// -------------------------
// One JSON object (UTF-8). With the BinaryFormat serializer flag the same JSON is stored GZip-compressed;
// the other serializer flags are accepted and every section is always written and read. Member names are
// camel case, enums are written by name, members left out take their defaults. Identifiers are "0x" and
// 16 hex digits, stream formats "0x" and hex digits, MAC addresses "00:1b:92:00:00:01", names plain
// strings, sampling rates in Hz, bitfields as numbers, durations in nanoseconds. Maps of descriptors are
// keyed by descriptor index.
//
// {
//   "dumpSource": "program that wrote the file",
//   "entities": [ {
//     "entity": { "entityID": "0x…", "entityModelID": "0x…",
//                 "talkerStreamSources": 2, "talkerCapabilities": 1,      (TalkerCapability bits; 1 = Implemented)
//                 "listenerStreamSinks": 2, "listenerCapabilities": 1,    (ListenerCapability bits; 1 = Implemented)
//                 "interfacesInformation": { "0": { "macAddress": "…" } } },   (advertising AVB interfaces)
//     "compatibilityFlags": 1,                       (1 = Milan, 2 = Misbehaving)
//     "milanInfo": { "certificationVersion": 16908288, "featuresFlags": 1 },   (0x01020000 = 1.2; 1 = Redundancy)
//     "lockState": "NotLocked", "isIdentifying": false, "diagnostics": { "redundancyWarning": false },
//     "entityNode": {
//       "staticModel": { "vendorNameString": 0, "modelNameString": 1 },   (references into localizedStrings)
//       "dynamicModel": { "entityName": "…", "firmwareVersion": "…", "currentConfiguration": 0 },
//       "configurations": { "0": {
//         "staticModel": { "localizedDescription": 2 },
//         "dynamicModel": { "localizedStrings": { "0": "Vendor", "1": "Model", "2": "Default" } },
//         "audioUnits": { "0": {
//           "staticModel": { "samplingRates": [ 48000, 96000 ] },
//           "dynamicModel": { "currentSamplingRate": 48000 },
//           "streamPortInputs": { "0": {
//             "staticModel": { "portFlags": 0, "baseCluster": 0, "numberOfClusters": 2, "hasDynamicAudioMap": true },
//             "audioClusters": { "0": { "staticModel": { "channelCount": 1 }, "dynamicModel": { "objectName": "In 1" } } },
//             "audioMaps": { "0": { "staticModel": { "mappings": [ …mapping… ] } } },   (fixed maps, without dynamic map)
//             "dynamicModel": { "dynamicAudioMap": [ { "streamIndex": 0, "streamChannel": 0, "clusterOffset": 0, "clusterChannel": 0 } ] } } },
//           "streamPortOutputs": { …same shape… } } },
//         "streamInputs": { "0": {
//           "staticModel": { "localizedDescription": 65535, "avbInterfaceIndex": 0, "formats": [ "0x…" ], "redundantStreams": [ 1 ] },
//           "dynamicModel": { "objectName": "…", "streamFormat": "0x…",
//                             "connectionInfo": { "talkerStream": { "entityID": "0x…", "streamIndex": 0 }, "state": "Connected" },
//                             "streamDynamicInfo": { "msrpAccumulatedLatency": 2000000 }, "counters": { "MediaLocked": 1 } } } },
//         "streamOutputs": { "0": { "staticModel": { …as inputs… },
//                          "dynamicModel": { "objectName": "…", "streamFormat": "0x…", "streamDynamicInfo": { … },
//                                            "counters": { "StreamStart": 0, "StreamStop": 0 },
//                                            "connections": [ { "entityID": "0x…", "streamIndex": 0 } ] } } },
//         "avbInterfaces": { "0": { "staticModel": { "macAddress": "…", "clockIdentity": "0x…" },   (default: the advertised MAC)
//                                   "dynamicModel": { "gptpGrandmasterID": "0x…", "gptpDomainNumber": 0 } } },
//         "clockSources": { "0": { "staticModel": { "localizedDescription": 3, "clockSourceType": "Internal", "clockSourceLocationIndex": 0 },
//                                  "dynamicModel": { "objectName": "" } } },   (types: Internal, External, InputStream (location = stream input))
//         "memoryObjects": { "0": { "staticModel": { "memoryObjectType": "FirmwareImage", "startAddress": 0, "maximumLength": 1048576 } } },
//         "clockDomains": { "0": { "staticModel": { "clockSources": [ 0, 1 ] }, "dynamicModel": { "clockSourceIndex": 0 } } } } } }
//   } ],
//   "entityConfigurations": {                      (what applying the file sets on each entity; written on export)
//     "0x…": { "entityName": "…", "clockSource": "InternalClock0", "clusterNames": { "0": "In 1" },
//              "talkerConfiguration": { "streamNames": { "0": "…" }, "streamFormats": { "0": "0x…" },
//                                       "streamPresentationTimes": { "0": 2000000 },
//                                       "channelMappings": [ { "streamIndex": 0, "streamChannel": 0, "clusterIndex": 0 } ] },
//              "listenerConfiguration": { "streamNames": { "0": "…" },
//                                         "talkerIdentifications": { "0": { "entityID": "0x…", "streamIndex": 0 } },
//                                         "channelMappings": [ … ] } } }
// }
//
// A connection lives on the listener (connectionInfo); the talkers' "connections" lists are rebuilt from
// the listeners when entities are loaded, and a listener's "probingStatus" (stream dynamic info), when
// not given, follows its connection state. Channel mappings of a configuration name the audio cluster by
// its descriptor index (stream port baseCluster + clusterOffset). A file for one virtual entity has the
// same format with one entity, or is that entity's object alone.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using la.avdecc.entity.model.jsonSerializer;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using ClockSourceType = la.avdecc.entity.model.ClockSourceType;
using ConnectionState = la.avdecc.entity.model.StreamInputConnectionInfo.State;

namespace la.native {

/// <summary>
/// Reading and writing network state files (the virtual entities of a network), in the format described
/// at the top of this file.
/// </summary>
internal static class NetworkState {
  private static readonly JsonSerializerSettings _settings = new JsonSerializerSettings {
    ContractResolver = new NetworkStateContractResolver(),
    Converters = { new NetworkStateJsonConverter(), new StringEnumConverter() },
    NullValueHandling = NullValueHandling.Ignore,
    ObjectCreationHandling = ObjectCreationHandling.Replace,
    Formatting = Formatting.Indented,
  };

  /// <summary>
  /// Reads a network state file, or a file holding one entity; the entities are ready to go online.
  /// </summary>
  public static (DeserializationError, string, NetworkStateFile?) Read(string filePath, uint flags) {
    string json;
    try {
      var bytes = File.ReadAllBytes(filePath);
      if ((flags & (uint)Flag.BinaryFormat) != 0) {
        using var input = new GZipStream(new MemoryStream(bytes), CompressionMode.Decompress);
        using var output = new MemoryStream();
        input.CopyTo(output);
        bytes = output.ToArray();
      }
      json = Encoding.UTF8.GetString(bytes);
    } catch (UnauthorizedAccessException e) {
      return (DeserializationError.AccessDenied, e.Message, null);
    } catch (InvalidDataException e) {
      return (DeserializationError.ParseError, e.Message, null);
    } catch (IOException e) {
      return (DeserializationError.FileReadError, e.Message, null);
    }
    NetworkStateFile file;
    try {
      var root = JObject.Parse(json);
      if (root.ContainsKey("entities")) {
        file = root.ToObject<NetworkStateFile>(JsonSerializer.Create(_settings))!;
      } else {
        file = new NetworkStateFile { Entities = { root.ToObject<ControlledEntity>(JsonSerializer.Create(_settings))! } };
      }
    } catch (JsonException e) {
      return (DeserializationError.ParseError, e.Message, null);
    } catch (Exception e) when (e is FormatException or OverflowException or ArgumentException) {
      return (DeserializationError.InvalidValue, e.Message, null);
    }
    foreach (var entity in file.Entities) {
      if (!entity.Entity.EntityID.IsValid()) {
        return (DeserializationError.MissingKey, "An entity has no valid entityID", null);
      }
      if (!entity.EntityNode.Configurations.ContainsKey(entity.GetCurrentConfigurationIndex())) {
        return (DeserializationError.InvalidValue, $"Entity 0x{entity.EntityId:X16} has no configuration {entity.GetCurrentConfigurationIndex()}", null);
      }
      Prepare(entity);
    }
    var duplicate = file.Entities.GroupBy(e => e.EntityId).FirstOrDefault(g => g.Count() > 1);
    if (duplicate != null) {
      return (DeserializationError.DuplicateEntityID, $"Entity 0x{duplicate.Key:X16} is in the file more than once", null);
    }
    return (DeserializationError.NoError, "", file);
  }

  /// <summary>
  /// Writes a network state file.
  /// </summary>
  public static (SerializationError, string) Write(string filePath, uint flags, NetworkStateFile file) {
    try {
      var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(file, _settings));
      if ((flags & (uint)Flag.BinaryFormat) != 0) {
        using var output = new MemoryStream();
        using (var zip = new GZipStream(output, CompressionLevel.Optimal)) {
          zip.Write(bytes, 0, bytes.Length);
        }
        bytes = output.ToArray();
      }
      File.WriteAllBytes(filePath, bytes);
    } catch (UnauthorizedAccessException e) {
      return (SerializationError.AccessDenied, e.Message);
    } catch (IOException e) {
      return (SerializationError.AccessDenied, e.Message);
    }
    return (SerializationError.NoError, "");
  }

  /// <summary>
  /// Summaries of the entities of a saved network state, by entity ID; empty when the file cannot be read.
  /// </summary>
  public static Dictionary<ulong, AnsFileInfo> ReadAnsFileInfos(string filePath, uint flags, bool continueOnError) {
    var result = new Dictionary<ulong, AnsFileInfo>();
    var (error, _, file) = Read(filePath, flags);
    if (error != DeserializationError.NoError || file == null) {
      return result;
    }
    foreach (var entity in file.Entities) {
      var configuration = entity.GetCurrentConfigurationNode();
      var audioUnit = configuration.AudioUnits.Values.FirstOrDefault();
      result[entity.EntityId] = new AnsFileInfo {
        EntityModelID = new UniqueIdentifier(entity.Entity.EntityModelID.Value),
        EntityName = entity.EntityNode.DynamicModel.EntityName.Value,
        VendorName = entity.GetLocalizedString(entity.GetCurrentConfigurationIndex(), entity.EntityNode.StaticModel.VendorNameString).Value,
        ModelName = entity.GetLocalizedString(entity.GetCurrentConfigurationIndex(), entity.EntityNode.StaticModel.ModelNameString).Value,
        MacAddress = entity.Entity.InterfacesInformation.OrderBy(i => i.Key).Select(i => i.Value.MacAddress).FirstOrDefault() ?? new byte[6],
        IsMilanCompliant = entity.MilanInfo != null && (entity.CompatibilityFlags.Value & (uint)la.avdecc.controller.ControlledEntity.CompatibilityFlag.Milan) != 0,
        IsMilanRedundant = entity.MilanInfo != null && (entity.MilanInfo.FeaturesFlags.Value & (uint)la.avdecc.entity.MilanInfoFeaturesFlag.Redundancy) != 0,
        CurrentConfigurationIndex = entity.GetCurrentConfigurationIndex(),
        CurrentSamplingRate = new SamplingRate { Value = audioUnit?.DynamicModel.CurrentSamplingRate.Value ?? 0 },
        EntityConfiguration = file.EntityConfigurations.TryGetValue(IdText(entity.EntityId), out var saved) ? saved : ConfigurationOf(entity),
      };
    }
    return result;
  }

  /// <summary>
  /// The key of an entity in <see cref="NetworkStateFile.EntityConfigurations"/>.
  /// </summary>
  public static string IdText(ulong entityId) {
    return $"0x{entityId:X16}";
  }

  /// <summary>
  /// The entity configuration that sets an entity as its model stands: name, clock source, cluster names,
  /// stream names, formats, presentation times, channel mappings and the listener's connections.
  /// </summary>
  public static EntityConfiguration ConfigurationOf(ControlledEntity entity) {
    var configuration = entity.GetCurrentConfigurationNode();
    var result = new EntityConfiguration {
      EntityName = new AvdeccFixedString { Value = entity.EntityNode.DynamicModel.EntityName.Value },
      ClockSource = ClockSourceOf(configuration),
    };
    foreach (var unit in configuration.AudioUnits.Values) {
      foreach (var port in unit.StreamPortInputs.Values.Concat(unit.StreamPortOutputs.Values)) {
        foreach (var (index, cluster) in port.AudioClusters) {
          if (cluster.DynamicModel.ObjectName.Value.Length > 0) {
            result.ClusterNames[index] = new AvdeccFixedString { Value = cluster.DynamicModel.ObjectName.Value };
          }
        }
      }
    }
    if (configuration.StreamOutputs.Count > 0) {
      var talker = new TalkerConfiguration { ChannelMappings = ChannelMappingsOf(configuration, unit => unit.StreamPortOutputs) };
      foreach (var (index, stream) in configuration.StreamOutputs) {
        talker.StreamNames[index] = new AvdeccFixedString { Value = stream.DynamicModel.ObjectName.Value };
        talker.StreamFormats[index] = new StreamFormat { Value = stream.DynamicModel.StreamFormat.Value };
        if (stream.DynamicModel.StreamDynamicInfo?.MsrpAccumulatedLatency is uint latency) {
          talker.StreamPresentationTimes[index] = new Duration { Count = latency };
        }
      }
      result.TalkerConfiguration = talker;
    }
    if (configuration.StreamInputs.Count > 0) {
      var listener = new ListenerConfiguration { ChannelMappings = ChannelMappingsOf(configuration, unit => unit.StreamPortInputs) };
      foreach (var (index, stream) in configuration.StreamInputs) {
        listener.StreamNames[index] = new AvdeccFixedString { Value = stream.DynamicModel.ObjectName.Value };
        var info = stream.DynamicModel.ConnectionInfo;
        if (info.State != ConnectionState.NotConnected) {
          listener.TalkerIdentifications[index] = new StreamIdentification { EntityID = new UniqueIdentifier(info.TalkerStream.EntityID.Value), StreamIndex = info.TalkerStream.StreamIndex };
        }
      }
      result.ListenerConfiguration = listener;
    }
    return result;
  }

  /// <summary>
  /// Current mappings of the stream ports of a configuration, with clusters named by descriptor index.
  /// </summary>
  private static List<ChannelMapping> ChannelMappingsOf(ConfigurationNode configuration, Func<AudioUnitNode, Dictionary<ushort, StreamPortNode>> ports) {
    var result = new List<ChannelMapping>();
    foreach (var unit in configuration.AudioUnits.Values) {
      foreach (var port in ports(unit).Values) {
        var mappings = port.StaticModel.HasDynamicAudioMap ? port.DynamicModel.DynamicAudioMap : port.AudioMaps.Values.SelectMany(m => m.StaticModel.Mappings);
        result.AddRange(mappings.Select(m => new ChannelMapping { StreamIndex = m.StreamIndex, StreamChannel = m.StreamChannel, ClusterIndex = (ushort)(port.StaticModel.BaseCluster + m.ClusterOffset) }));
      }
    }
    return result;
  }

  /// <summary>
  /// The automation name of the clock source selected in clock domain 0: internal and external sources are
  /// numbered by their order among the domain's sources of that type, stream sources by stream input.
  /// </summary>
  private static la.atdeccAutomation.ClockSource? ClockSourceOf(ConfigurationNode configuration) {
    if (!configuration.ClockDomains.TryGetValue(0, out var domain) || !configuration.ClockSources.TryGetValue(domain.DynamicModel.ClockSourceIndex, out var source)) {
      return null;
    }
    var type = source.StaticModel.ClockSourceType;
    if (type == ClockSourceType.InputStream) {
      return la.atdeccAutomation.ClockSource.InputStream0 + source.StaticModel.ClockSourceLocationIndex;
    }
    var rank = domain.StaticModel.ClockSources.Where(i => configuration.ClockSources.TryGetValue(i, out var s) && s.StaticModel.ClockSourceType == type).ToList().IndexOf(source.DescriptorIndex);
    return type == ClockSourceType.Internal ? la.atdeccAutomation.ClockSource.InternalClock0 + rank : la.atdeccAutomation.ClockSource.ExternalJackInput0 + rank;
  }

  /// <summary>
  /// The clock source descriptor of clock domain 0 that an automation clock source names, or null.
  /// </summary>
  public static ushort? ClockSourceIndexOf(ConfigurationNode configuration, la.atdeccAutomation.ClockSource clockSource) {
    if (!configuration.ClockDomains.TryGetValue(0, out var domain)) {
      return null;
    }
    var value = (int)clockSource;
    ClockSourceType type;
    int rank;
    if (value >= (int)la.atdeccAutomation.ClockSource.ExternalJackInput0) {
      (type, rank) = (ClockSourceType.External, value - (int)la.atdeccAutomation.ClockSource.ExternalJackInput0);
    } else if (value >= (int)la.atdeccAutomation.ClockSource.InputStream0) {
      var stream = value - (int)la.atdeccAutomation.ClockSource.InputStream0;
      return domain.StaticModel.ClockSources.Where(i => configuration.ClockSources.TryGetValue(i, out var s) && s.StaticModel.ClockSourceType == ClockSourceType.InputStream && s.StaticModel.ClockSourceLocationIndex == stream)
                   .Select(i => (ushort?)i).FirstOrDefault();
    } else if (value >= (int)la.atdeccAutomation.ClockSource.InternalClock0) {
      (type, rank) = (ClockSourceType.Internal, value - (int)la.atdeccAutomation.ClockSource.InternalClock0);
    } else {
      return null;
    }
    return domain.StaticModel.ClockSources.Where(i => configuration.ClockSources.TryGetValue(i, out var s) && s.StaticModel.ClockSourceType == type)
                 .Select(i => (ushort?)i).Skip(rank).FirstOrDefault();
  }

  /// <summary>
  /// Makes a loaded entity whole: virtual, descriptor indexes from the map keys, advertised stream counts
  /// and capabilities from its current configuration, unlocked, AVB interface addresses from what the
  /// entity advertises, and the state the library always keeps (stream formats, dynamic info, counters)
  /// where the file leaves it out.
  /// </summary>
  private static void Prepare(ControlledEntity entity) {
    entity.IsVirtual = true;
    if (entity.LockState == la.avdecc.controller.model.LockState.Undefined) {
      entity.LockState = la.avdecc.controller.model.LockState.NotLocked;
    }
    foreach (var (configurationIndex, configuration) in entity.EntityNode.Configurations) {
      configuration.DescriptorIndex = configurationIndex;
      Index(configuration.AudioUnits);
      Index(configuration.StreamInputs);
      Index(configuration.StreamOutputs);
      Index(configuration.AvbInterfaces);
      Index(configuration.ClockSources);
      Index(configuration.MemoryObjects);
      Index(configuration.ClockDomains);
      foreach (var (index, avbInterface) in configuration.AvbInterfaces) {
        var mac = avbInterface.StaticModel.MacAddress;
        if (mac.All(b => b == 0) && entity.Entity.InterfacesInformation.TryGetValue(index, out var information)) {
          avbInterface.StaticModel.MacAddress = mac = information.MacAddress;
        }
        if (!avbInterface.StaticModel.ClockIdentity.IsValid() && mac.Length == 6) {
          avbInterface.StaticModel.ClockIdentity = new UniqueIdentifier(((ulong)mac[0] << 56) | ((ulong)mac[1] << 48) | ((ulong)mac[2] << 40) | (0xFFFEUL << 24)
                                                                       | ((ulong)mac[3] << 16) | ((ulong)mac[4] << 8) | mac[5]);
        }
      }
      foreach (var unit in configuration.AudioUnits.Values) {
        foreach (var port in unit.StreamPortInputs.Values.Concat(unit.StreamPortOutputs.Values)) {
          Index(port.AudioClusters);
          Index(port.AudioMaps);
        }
        Index(unit.StreamPortInputs);
        Index(unit.StreamPortOutputs);
        if (unit.DynamicModel.CurrentSamplingRate.Value == 0 && unit.StaticModel.SamplingRates.Count > 0) {
          unit.DynamicModel.CurrentSamplingRate = new SamplingRate { Value = unit.StaticModel.SamplingRates[0].Value };
        }
      }
      foreach (var stream in configuration.StreamInputs.Values) {
        PrepareStream(stream, stream.DynamicModel);
        stream.DynamicModel.StreamDynamicInfo!.ProbingStatus ??= Controller.ProbingStatusOf(stream.DynamicModel.ConnectionInfo.State);
        stream.DynamicModel.Counters ??= new Dictionary<la.avdecc.entity.StreamInputCounterValidFlag, uint> {
          [la.avdecc.entity.StreamInputCounterValidFlag.MediaLocked] = 0,
          [la.avdecc.entity.StreamInputCounterValidFlag.MediaUnlocked] = 0,
        };
      }
      foreach (var stream in configuration.StreamOutputs.Values) {
        PrepareStream(stream, stream.DynamicModel);
        stream.DynamicModel.Counters ??= new Dictionary<la.avdecc.entity.StreamOutputCounterValidFlag, uint> {
          [la.avdecc.entity.StreamOutputCounterValidFlag.StreamStart] = 0,
          [la.avdecc.entity.StreamOutputCounterValidFlag.StreamStop] = 0,
        };
      }
    }
    var current = entity.GetCurrentConfigurationNode();
    if (entity.Entity.TalkerStreamSources == 0) {
      entity.Entity.TalkerStreamSources = (ushort)current.StreamOutputs.Count;
    }
    if (entity.Entity.ListenerStreamSinks == 0) {
      entity.Entity.ListenerStreamSinks = (ushort)current.StreamInputs.Count;
    }
    if (entity.Entity.TalkerCapabilities.Value == 0 && current.StreamOutputs.Count > 0) {
      entity.Entity.TalkerCapabilities = new Bitfield { Value = (uint)la.avdecc.entity.TalkerCapability.Implemented };
    }
    if (entity.Entity.ListenerCapabilities.Value == 0 && current.StreamInputs.Count > 0) {
      entity.Entity.ListenerCapabilities = new Bitfield { Value = (uint)la.avdecc.entity.ListenerCapability.Implemented };
    }
  }

  private static void PrepareStream(StreamNode stream, StreamNodeDynamicModel dynamicModel) {
    if (dynamicModel.StreamFormat.Value == 0 && stream.StaticModel.Formats.Count > 0) {
      dynamicModel.StreamFormat = new StreamFormat { Value = stream.StaticModel.Formats[0].Value };
    }
    dynamicModel.StreamDynamicInfo ??= new StreamDynamicInfo();
    dynamicModel.StreamDynamicInfo.AcmpStatus ??= new AcmpStatus();
  }

  private static void Index<T>(Dictionary<ushort, T> nodes) where T : EntityModelNode {
    foreach (var (index, node) in nodes) {
      node.DescriptorIndex = index;
    }
  }
}

}
