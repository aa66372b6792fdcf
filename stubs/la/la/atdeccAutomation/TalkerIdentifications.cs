// Stands in for the native AVDECC controller library: maps of talker streams.
using System;

namespace la.atdeccAutomation {

/// <summary>
/// Talker stream bound to each stream input.
/// </summary>
public class TalkerIdentifications : SwigMap<ushort, la.avdecc.entity.model.StreamIdentification> {
  internal TalkerIdentifications(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }

  /// <summary>
  /// An empty, owned maps of talker streams.
  /// </summary>
  public TalkerIdentifications() : this(la.native.NativeHandles.Own(new System.Collections.Generic.Dictionary<ushort, la.native.StreamIdentification>()), true) {
  }
}

}
