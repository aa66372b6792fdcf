// Stands in for the native AVDECC controller library: stream descriptor fields.
using System.Collections.Generic;

namespace la.native {

/// <summary>
/// Read-only fields of a stream descriptor.
/// </summary>
public class StreamNodeStaticModel {
  /// <summary>
  /// Description, as a localized string.
  /// </summary>
  public LocalizedStringReference LocalizedDescription { get; set; } = new LocalizedStringReference();

  /// <summary>
  /// AVB interface the stream goes through.
  /// </summary>
  public ushort AvbInterfaceIndex { get; set; }

  /// <summary>
  /// Supported formats.
  /// </summary>
  public List<StreamFormat> Formats { get; set; } = new List<StreamFormat>();

  /// <summary>
  /// Indexes of the streams redundant with this one.
  /// </summary>
  public List<ushort> RedundantStreams { get; set; } = new List<ushort>();
}

}
