// Stands in for the native AVDECC controller library: sets of stream formats.
using System;

/// <summary>
/// A set of stream formats.
/// </summary>
public class StreamFormatSet : SwigSet<la.avdecc.entity.model.StreamFormat> {
  internal StreamFormatSet(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
