// Stands in for the native AVDECC controller library: module functions of the automation layer.
namespace la.atdeccAutomation {

/// <summary>
/// Functions of the automation layer that belong to no class.
/// </summary>
public static class atdeccAutomation {
  /// <summary>
  /// Summaries of the entities of a saved network state.
  /// </summary>
  public static AnsFileInfoMap getAnsFileInfoFromJsonNetworkState(AutomationController automationController, string filePath, la.avdecc.entity.model.jsonSerializer.Flags flags, bool continueOnError) {
    var infos = la.native.NetworkState.ReadAnsFileInfos(filePath, la.native.NativeHandles.Get<la.native.Bitfield>(SwigObject.getCPtr(flags)).Value, continueOnError);
    return new AnsFileInfoMap(la.native.NativeHandles.Own(infos), true);
  }
}

}
