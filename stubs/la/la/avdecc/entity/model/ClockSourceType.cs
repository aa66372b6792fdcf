// Stands in for the native AVDECC controller library: clock source types.
namespace la.avdecc.entity.model {

/// <summary>
/// Kind of clock source.
/// </summary>
public enum ClockSourceType {
  Internal,
  External,
  InputStream,
}

}
