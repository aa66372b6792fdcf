// Stands in for the native AVDECC controller library: maps of stream formats.
using System;

namespace la.atdeccAutomation {

/// <summary>
/// Stream formats by stream index.
/// </summary>
public class StreamFormatMap : SwigMap<ushort, la.avdecc.entity.model.StreamFormat> {
  internal StreamFormatMap(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }

  /// <summary>
  /// An empty, owned maps of stream formats.
  /// </summary>
  public StreamFormatMap() : this(la.native.NativeHandles.Own(new System.Collections.Generic.Dictionary<ushort, la.native.StreamFormat>()), true) {
  }
}

}
