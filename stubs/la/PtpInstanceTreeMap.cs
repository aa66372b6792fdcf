// Stands in for the native AVDECC controller library: a container no caller looks into.
using System;

/// <summary>
/// A native PtpInstanceTreeMap; callers only pass it on.
/// </summary>
public class PtpInstanceTreeMap : SwigObject {
  internal PtpInstanceTreeMap(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
