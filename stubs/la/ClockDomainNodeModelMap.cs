// Stands in for the native AVDECC controller library: a container no caller looks into.
using System;

/// <summary>
/// A native ClockDomainNodeModelMap; callers only pass it on.
/// </summary>
public class ClockDomainNodeModelMap : SwigObject {
  internal ClockDomainNodeModelMap(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
