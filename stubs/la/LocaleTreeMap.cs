// Stands in for the native AVDECC controller library: a container no caller looks into.
using System;

/// <summary>
/// A native LocaleTreeMap; callers only pass it on.
/// </summary>
public class LocaleTreeMap : SwigObject {
  internal LocaleTreeMap(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
