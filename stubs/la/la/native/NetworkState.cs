// Stands in for the native AVDECC controller library: network state files.
using System.Collections.Generic;

namespace la.native {

/// <summary>
/// Reading and writing network state files (the virtual entities of a network).
/// </summary>
internal static class NetworkState {
  /// <summary>
  /// Summaries of the entities of a saved network state, by entity ID.
  /// </summary>
  public static Dictionary<ulong, AnsFileInfo> ReadAnsFileInfos(string filePath, uint flags, bool continueOnError) {
    throw NativeStore.Unsupported("atdeccAutomation.getAnsFileInfoFromJsonNetworkState");
  }
}

}
