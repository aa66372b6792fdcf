// Stands in for the native AVDECC controller library: sets of sampling rates.
using System;

/// <summary>
/// A set of sampling rates.
/// </summary>
public class SamplingRateSet : SwigSet<la.avdecc.entity.model.SamplingRate> {
  internal SamplingRateSet(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
