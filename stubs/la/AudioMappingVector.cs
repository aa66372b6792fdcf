// Stands in for the native AVDECC controller library: a vector of audio mappings.
using System;

/// <summary>
/// A list of audio mappings.
/// </summary>
public class AudioMappingVector : SwigVector<la.avdecc.entity.model.AudioMapping> {
  internal AudioMappingVector(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }

  /// <summary>
  /// An empty, owned a vector of audio mappings.
  /// </summary>
  public AudioMappingVector() : this(la.native.NativeHandles.Own(new System.Collections.Generic.List<la.native.AudioMapping>()), true) {
  }
}
