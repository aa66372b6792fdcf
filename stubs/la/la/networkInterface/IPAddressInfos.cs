// Stands in for the native AVDECC controller library: lists of interface addresses.
using System;

namespace la.networkInterface {

/// <summary>
/// Addresses of a network interface.
/// </summary>
public class IPAddressInfos : SwigVector<IPAddressInfo> {
  internal IPAddressInfos(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}

}
