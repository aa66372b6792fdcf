// Stands in for the native AVDECC controller library: audio map descriptor fields.
using System.Collections.Generic;

namespace la.native {

/// <summary>
/// Read-only fields of an audio map descriptor.
/// </summary>
public class AudioMapNodeStaticModel {
  /// <summary>
  /// The mappings.
  /// </summary>
  public List<AudioMapping> Mappings { get; set; } = new List<AudioMapping>();
}

}
