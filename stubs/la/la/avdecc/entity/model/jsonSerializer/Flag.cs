// Stands in for the native AVDECC controller library: serializer flags.
namespace la.avdecc.entity.model.jsonSerializer {

/// <summary>
/// What a network state file holds and how it is written.
/// </summary>
public enum Flag : uint {
  ProcessADP = 1u << 0,
  ProcessStaticModel = 1u << 1,
  ProcessDynamicModel = 1u << 2,
  ProcessMilan = 1u << 3,
  ProcessState = 1u << 4,
  ProcessStatistics = 1u << 5,
  ProcessCompatibility = 1u << 6,
  ProcessDiagnostics = 1u << 7,
  BinaryFormat = 1u << 8,
}

}
