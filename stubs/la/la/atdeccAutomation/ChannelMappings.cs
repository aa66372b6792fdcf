// Stands in for the native AVDECC controller library: lists of channel mappings.
using System;

namespace la.atdeccAutomation {

/// <summary>
/// Channel mappings of an entity configuration.
/// </summary>
public class ChannelMappings : SwigVector<ChannelMapping> {
  internal ChannelMappings(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }

  /// <summary>
  /// An empty, owned lists of channel mappings.
  /// </summary>
  public ChannelMappings() : this(la.native.NativeHandles.Own(new System.Collections.Generic.List<la.native.ChannelMapping>()), true) {
  }
}

}
