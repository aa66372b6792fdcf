// Stands in for the native AVDECC controller library: maps of presentation times.
using System;

namespace la.atdeccAutomation {

/// <summary>
/// Presentation times by stream index.
/// </summary>
public class StreamPresentationTimes : SwigMap<ushort, std.chrono.nanoseconds> {
  internal StreamPresentationTimes(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }

  /// <summary>
  /// An empty, owned maps of presentation times.
  /// </summary>
  public StreamPresentationTimes() : this(la.native.NativeHandles.Own(new System.Collections.Generic.Dictionary<ushort, la.native.Duration>()), true) {
  }
}

}
