// Stands in for the native AVDECC controller library: stream output counters.
namespace la.avdecc.entity {

/// <summary>
/// Counters of a stream output, as flags.
/// </summary>
public enum StreamOutputCounterValidFlag : uint {
  StreamStart = 1u << 0,
  StreamStop = 1u << 1,
}

}
