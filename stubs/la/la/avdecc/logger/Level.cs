// Stands in for the native AVDECC controller library: log levels.
namespace la.avdecc.logger {

/// <summary>
/// Severity of a log item.
/// </summary>
public enum Level {
  Warning,
}

}
