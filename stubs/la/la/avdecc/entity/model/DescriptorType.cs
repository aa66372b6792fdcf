// Stands in for the native AVDECC controller library: descriptor types.
namespace la.avdecc.entity.model {

/// <summary>
/// Type of a descriptor.
/// </summary>
public enum DescriptorType {
}

}
