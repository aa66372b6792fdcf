// Stands in for the native AVDECC controller library: a container no caller looks into.
using System;

/// <summary>
/// A native MsrpMappingVector; callers only pass it on.
/// </summary>
public class MsrpMappingVector : SwigObject {
  internal MsrpMappingVector(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
