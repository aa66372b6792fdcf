// Stands in for the native AVDECC controller library: an executor.
namespace la.native {

/// <summary>
/// An executor. Work given to the controller runs on the caller's thread, so it only carries its name.
/// </summary>
internal class Executor {
  /// <summary>
  /// Name it was created for, then the name it is registered under.
  /// </summary>
  public string Name { get; set; } = "";
}

}
