// Stands in for the native AVDECC controller library: the registry of named executors.
using System.Collections.Generic;

namespace la.native {

/// <summary>
/// Registry of named executors; a controller runs on the executor registered under its executor name.
/// </summary>
internal static class Executors {
  private static readonly object _lock = new object();
  private static readonly Dictionary<string, Executor> _registered = new Dictionary<string, Executor>();

  /// <summary>
  /// Whether an executor is registered under this name.
  /// </summary>
  public static bool IsRegistered(string name) {
    lock (_lock) {
      return _registered.ContainsKey(name);
    }
  }

  /// <summary>
  /// Registers an executor under a name; a name already taken is an error.
  /// </summary>
  public static void Register(string name, Executor executor) {
    lock (_lock) {
      if (_registered.ContainsKey(name)) {
        throw new System.ArgumentException($"An executor is already registered as {name}");
      }
      executor.Name = name;
      _registered[name] = executor;
    }
  }

  /// <summary>
  /// Removes the executor registered under a name, if any.
  /// </summary>
  public static void Destroy(string name) {
    lock (_lock) {
      _registered.Remove(name);
    }
  }
}

}
