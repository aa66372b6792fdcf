// Stands in for the native AVDECC controller library: stream port state.
using System.Collections.Generic;

namespace la.native {

/// <summary>
/// Changeable state of a stream port.
/// </summary>
public class StreamPortNodeDynamicModel {
  /// <summary>
  /// Current dynamic mappings, for ports whose mappings can be changed.
  /// </summary>
  public List<AudioMapping> DynamicAudioMap { get; set; } = new List<AudioMapping>();
}

}
