// Stands in for the native AVDECC controller library: entity counters.
using System;

/// <summary>
/// Entity counters by counter.
/// </summary>
public class EntityCounters : SwigMap<la.avdecc.entity.EntityCounterValidFlag, uint> {
  internal EntityCounters(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
