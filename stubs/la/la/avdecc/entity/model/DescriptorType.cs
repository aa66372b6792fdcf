// Stands in for the native AVDECC controller library: descriptor types.
namespace la.avdecc.entity.model {

/// <summary>
/// Type of a descriptor.
/// </summary>
public enum DescriptorType {
  Entity = 0x0000,
  MemoryObject = 0x000b,
}

}
