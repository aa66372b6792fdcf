// Stands in for the native AVDECC controller library: clock domain counters.
using System;

/// <summary>
/// Clock domain counters by counter.
/// </summary>
public class ClockDomainCounters : SwigMap<la.avdecc.entity.ClockDomainCounterValidFlag, uint> {
  internal ClockDomainCounters(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
