// Stands in for the native AVDECC controller library: audio cluster formats.
namespace la.avdecc.entity.model {

/// <summary>
/// Format of an audio cluster.
/// </summary>
public enum AudioClusterFormat {
}

}
