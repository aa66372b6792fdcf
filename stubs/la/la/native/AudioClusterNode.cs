// Stands in for the native AVDECC controller library: audio cluster nodes.

namespace la.native {

/// <summary>
/// An audio cluster.
/// </summary>
public class AudioClusterNode : EntityModelNode {

}

}
