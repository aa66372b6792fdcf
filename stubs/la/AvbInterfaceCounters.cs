// Stands in for the native AVDECC controller library: AVB interface counters.
using System;

/// <summary>
/// AVB interface counters by counter.
/// </summary>
public class AvbInterfaceCounters : SwigMap<la.avdecc.entity.AvbInterfaceCounterValidFlag, uint> {
  internal AvbInterfaceCounters(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
