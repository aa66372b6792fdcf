// Stands in for the native AVDECC controller library: a container no caller looks into.
using System;

/// <summary>
/// A native PtpInstanceNodeMap; callers only pass it on.
/// </summary>
public class PtpInstanceNodeMap : SwigObject {
  internal PtpInstanceNodeMap(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
