// Stands in for the native AVDECC controller library: a map of localized strings.
using System;

/// <summary>
/// Localized strings by global offset.
/// </summary>
public class LocalizedStringMap : SwigMap<ushort, la.avdecc.entity.model.AvdeccFixedString> {
  internal LocalizedStringMap(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
