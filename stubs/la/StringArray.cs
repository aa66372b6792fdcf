// Stands in for the native AVDECC controller library: a container no caller looks into.
using System;

/// <summary>
/// A native StringArray; callers only pass it on.
/// </summary>
public class StringArray : SwigObject {
  internal StringArray(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
