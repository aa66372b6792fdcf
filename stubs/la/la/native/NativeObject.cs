// Stands in for the native AVDECC controller library: objects nothing models.

namespace la.native {

/// <summary>
/// A native object none of whose fields is modelled; its fields live in the generic store.
/// </summary>
public class NativeObject {
  /// <summary>
  /// Which native type this object is.
  /// </summary>
  public string TypeName { get; set; } = "";
}

}
