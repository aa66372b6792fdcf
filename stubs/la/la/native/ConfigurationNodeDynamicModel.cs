// Stands in for the native AVDECC controller library: configuration descriptor fields.
using System.Collections.Generic;

namespace la.native {

/// <summary>
/// Changeable fields of a configuration descriptor.
/// </summary>
public class ConfigurationNodeDynamicModel {
  /// <summary>
  /// Localized strings by global offset.
  /// </summary>
  public Dictionary<ushort, AvdeccFixedString> LocalizedStrings { get; set; } = new Dictionary<ushort, AvdeccFixedString>();
}

}
