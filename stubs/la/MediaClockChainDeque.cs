// Stands in for the native AVDECC controller library: media clock chains.
using System;

/// <summary>
/// A media clock chain, from a clock domain to the clock leader.
/// </summary>
public class MediaClockChainDeque : SwigDeque<la.avdecc.controller.model.MediaClockChainNode> {
  internal MediaClockChainDeque(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
