// Stands in for the native AVDECC controller library: a container no caller looks into.
using System;

/// <summary>
/// A native LocaleNodeMap; callers only pass it on.
/// </summary>
public class LocaleNodeMap : SwigObject {
  internal LocaleNodeMap(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
