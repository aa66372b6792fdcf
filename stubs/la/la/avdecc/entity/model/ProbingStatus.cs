// Stands in for the native AVDECC controller library: probing states.
namespace la.avdecc.entity.model {

/// <summary>
/// Probing state of a stream input.
/// </summary>
public enum ProbingStatus {
}

}
