// Stands in for the native AVDECC controller library: sets of streams.
using System;

/// <summary>
/// A set of streams.
/// </summary>
public class StreamIdentificationSet : SwigSet<la.avdecc.entity.model.StreamIdentification> {
  internal StreamIdentificationSet(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
