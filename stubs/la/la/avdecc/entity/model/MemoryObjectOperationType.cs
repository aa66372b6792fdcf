// Stands in for the native AVDECC controller library: memory object operations.
namespace la.avdecc.entity.model {

/// <summary>
/// Operation on a memory object.
/// </summary>
public enum MemoryObjectOperationType {
  StoreAndReboot = 1,
  Upload = 4,
}

}
