// Stands in for the native AVDECC controller library: sets of stream indexes.
using System;

/// <summary>
/// Indexes of redundant streams.
/// </summary>
public class RedundantStreamIndexSet : SwigSet<ushort> {
  internal RedundantStreamIndexSet(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
