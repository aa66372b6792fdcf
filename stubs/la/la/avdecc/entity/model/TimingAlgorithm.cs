// Stands in for the native AVDECC controller library: timing algorithms.
namespace la.avdecc.entity.model {

/// <summary>
/// Timing algorithm.
/// </summary>
public enum TimingAlgorithm {
}

}
