// Stands in for the native AVDECC controller library: a container no caller looks into.
using System;

/// <summary>
/// A native StreamFormatVector; callers only pass it on.
/// </summary>
public class StreamFormatVector : SwigObject {
  internal StreamFormatVector(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
