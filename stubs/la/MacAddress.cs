// Stands in for the native AVDECC controller library: MAC addresses.
using System;

/// <summary>
/// A MAC address (6 bytes).
/// </summary>
public class MacAddress : SwigVector<byte> {
  internal MacAddress(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
