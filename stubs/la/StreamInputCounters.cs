// Stands in for the native AVDECC controller library: stream input counters.
using System;

/// <summary>
/// Stream input counters by counter.
/// </summary>
public class StreamInputCounters : SwigMap<la.avdecc.entity.StreamInputCounterValidFlag, uint> {
  internal StreamInputCounters(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
