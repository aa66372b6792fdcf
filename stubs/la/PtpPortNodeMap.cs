// Stands in for the native AVDECC controller library: a container no caller looks into.
using System;

/// <summary>
/// A native PtpPortNodeMap; callers only pass it on.
/// </summary>
public class PtpPortNodeMap : SwigObject {
  internal PtpPortNodeMap(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
