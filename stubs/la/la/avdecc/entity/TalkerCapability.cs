// Stands in for the native AVDECC controller library: talker capabilities.
namespace la.avdecc.entity {

/// <summary>
/// Talker capabilities, as flags.
/// </summary>
public enum TalkerCapability : uint {
  Implemented = 1u << 0,
}

}
