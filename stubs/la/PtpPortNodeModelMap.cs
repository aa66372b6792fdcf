// Stands in for the native AVDECC controller library: a container no caller looks into.
using System;

/// <summary>
/// A native PtpPortNodeModelMap; callers only pass it on.
/// </summary>
public class PtpPortNodeModelMap : SwigObject {
  internal PtpPortNodeModelMap(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
