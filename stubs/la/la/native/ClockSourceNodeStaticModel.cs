// Stands in for the native AVDECC controller library: clock source descriptor fields.

namespace la.native {

/// <summary>
/// Read-only fields of a clock source descriptor.
/// </summary>
public class ClockSourceNodeStaticModel {
  /// <summary>
  /// Description, as a localized string.
  /// </summary>
  public LocalizedStringReference LocalizedDescription { get; set; } = new LocalizedStringReference();

  /// <summary>
  /// Kind of source.
  /// </summary>
  public la.avdecc.entity.model.ClockSourceType ClockSourceType { get; set; }

  /// <summary>
  /// Index of the descriptor the clock comes from (e.g. the stream input).
  /// </summary>
  public ushort ClockSourceLocationIndex { get; set; }
}

}
