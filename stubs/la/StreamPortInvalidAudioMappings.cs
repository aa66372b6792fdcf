// Stands in for the native AVDECC controller library: a container no caller looks into.
using System;

/// <summary>
/// A native StreamPortInvalidAudioMappings; callers only pass it on.
/// </summary>
public class StreamPortInvalidAudioMappings : SwigObject {
  internal StreamPortInvalidAudioMappings(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}
