// Stands in for the native AVDECC controller library: log layers.
namespace la.avdecc.logger {

/// <summary>
/// Layer a log item comes from.
/// </summary>
public enum Layer {
}

}
