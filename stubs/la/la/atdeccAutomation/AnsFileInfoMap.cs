// Stands in for the native AVDECC controller library: network state file summaries.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace la.atdeccAutomation {

/// <summary>
/// Summaries of the entities of a saved network state, by entity ID.
/// </summary>
public class AnsFileInfoMap : SwigObject, IReadOnlyCollection<KeyValuePair<la.avdecc.UniqueIdentifier, AnsFileInfo>> {
  internal AnsFileInfoMap(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }

  private Dictionary<ulong, la.native.AnsFileInfo> Map => (Dictionary<ulong, la.native.AnsFileInfo>)NativeObject;

  public int Count => Map.Count;

  public IEnumerator<KeyValuePair<la.avdecc.UniqueIdentifier, AnsFileInfo>> GetEnumerator() {
    foreach (var entry in Map.OrderBy(e => e.Key).ToList()) {
      yield return new KeyValuePair<la.avdecc.UniqueIdentifier, AnsFileInfo>(new la.avdecc.UniqueIdentifier(entry.Key), new AnsFileInfo(la.native.NativeHandles.Ref(entry.Value), false));
    }
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}

}
