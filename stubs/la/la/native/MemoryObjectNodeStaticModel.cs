// Stands in for the native AVDECC controller library: memory object descriptor fields.

namespace la.native {

/// <summary>
/// Read-only fields of a memory object descriptor.
/// </summary>
public class MemoryObjectNodeStaticModel {
  /// <summary>
  /// Kind of memory object.
  /// </summary>
  public la.avdecc.entity.model.MemoryObjectType MemoryObjectType { get; set; }

  /// <summary>
  /// Start address.
  /// </summary>
  public ulong StartAddress { get; set; }

  /// <summary>
  /// Maximum length in bytes.
  /// </summary>
  public ulong MaximumLength { get; set; }
}

}
