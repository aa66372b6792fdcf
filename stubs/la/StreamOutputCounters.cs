// Stands in for the native AVDECC controller library: stream output counters.
using System;

/// <summary>
/// Stream output counters by counter.
/// </summary>
public class StreamOutputCounters : SwigMap<la.avdecc.entity.StreamOutputCounterValidFlag, uint> {
  internal StreamOutputCounters(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
