// Stands in for the native AVDECC controller library: controller model nodes.

namespace la.native {

/// <summary>
/// Base of the controller model nodes.
/// </summary>
public class Node {

}

}
