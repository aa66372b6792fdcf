// Stands in for the native AVDECC controller library: the root of a network state file.
using System.Collections.Generic;

namespace la.native {

/// <summary>
/// What a network state file holds (its format is described in NetworkState.cs): the entities and, by
/// entity ID, the entity configuration that applying the file gives each of them.
/// </summary>
public class NetworkStateFile {
  /// <summary>
  /// Program that wrote the file.
  /// </summary>
  public string DumpSource { get; set; } = "";

  /// <summary>
  /// The entities.
  /// </summary>
  public List<ControlledEntity> Entities { get; set; } = new List<ControlledEntity>();

  /// <summary>
  /// Entity configurations by entity ID ("0x" and 16 hex digits); an entity without one gets the
  /// configuration read from its own model.
  /// </summary>
  public Dictionary<string, EntityConfiguration> EntityConfigurations { get; set; } = new Dictionary<string, EntityConfiguration>();
}

}
