// Stands in for the native AVDECC controller library: audio cluster descriptor fields.

namespace la.native {

/// <summary>
/// Read-only fields of an audio cluster descriptor.
/// </summary>
public class AudioClusterNodeStaticModel {
  /// <summary>
  /// Description, as a localized string.
  /// </summary>
  public LocalizedStringReference LocalizedDescription { get; set; } = new LocalizedStringReference();

  /// <summary>
  /// Number of channels.
  /// </summary>
  public ushort ChannelCount { get; set; } = 1;
}

}
