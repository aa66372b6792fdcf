// Stands in for the native AVDECC controller library: a vector of identifiers.
using System;

/// <summary>
/// A list of identifiers.
/// </summary>
public class UniqueIdentifierVector : SwigVector<la.avdecc.UniqueIdentifier> {
  internal UniqueIdentifierVector(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
