// Stands in for the native AVDECC controller library: maps of names.
using System;

namespace la.atdeccAutomation {

/// <summary>
/// Names by descriptor index.
/// </summary>
public class StreamNames : SwigMap<ushort, la.avdecc.entity.model.AvdeccFixedString> {
  internal StreamNames(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }

  /// <summary>
  /// An empty, owned maps of names.
  /// </summary>
  public StreamNames() : this(la.native.NativeHandles.Own(new System.Collections.Generic.Dictionary<ushort, la.native.AvdeccFixedString>()), true) {
  }
}

}
