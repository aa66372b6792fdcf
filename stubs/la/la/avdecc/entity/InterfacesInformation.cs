// Stands in for the native AVDECC controller library: maps of advertising interfaces.
using System;

namespace la.avdecc.entity {

/// <summary>
/// Advertising interfaces by AVB interface index.
/// </summary>
public class InterfacesInformation : SwigMap<ushort, InterfaceInformation> {
  internal InterfacesInformation(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}

}
