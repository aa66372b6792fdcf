// Stands in for the native AVDECC controller library: memory object types.
namespace la.avdecc.entity.model {

/// <summary>
/// Kind of memory object.
/// </summary>
public enum MemoryObjectType {
  FirmwareImage,
}

}
