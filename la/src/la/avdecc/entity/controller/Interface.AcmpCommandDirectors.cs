/*
 * Receives native calls for stream connection requests and queries on this interface, and forwards
 * each one to the managed method of the same name. Before forwarding, each raw pointer is wrapped
 * in a managed proxy, so overrides see only managed objects. Every request uses the same result
 * handler type.
 */
using System;

namespace la.avdecc.entity.controller {
public partial class Interface : global::System.IDisposable {
  /// <summary>
  /// Passing false leaves ownership of the native stream identifications and the handler with the
  /// native caller, so disposing these proxies does not free that memory.
  /// </summary>
  private void SwigDirectorMethoddisconnectStream(IntPtr talkerStream, IntPtr listenerStream, IntPtr handler) {
    disconnectStream(new la.avdecc.entity.model.StreamIdentification(talkerStream, false), new la.avdecc.entity.model.StreamIdentification(listenerStream, false), new Handler_StreamIdentification_StreamIdentification_uint16_t_ConnectionFlags_ControlStatusNative(handler, false));
  }

  private void SwigDirectorMethoddisconnectTalkerStream(IntPtr talkerStream, IntPtr listenerStream, IntPtr handler) {
    disconnectTalkerStream(new la.avdecc.entity.model.StreamIdentification(talkerStream, false), new la.avdecc.entity.model.StreamIdentification(listenerStream, false), new Handler_StreamIdentification_StreamIdentification_uint16_t_ConnectionFlags_ControlStatusNative(handler, false));
  }

  private void SwigDirectorMethodgetTalkerStreamState(IntPtr talkerStream, IntPtr handler) {
    getTalkerStreamState(new la.avdecc.entity.model.StreamIdentification(talkerStream, false), new Handler_StreamIdentification_StreamIdentification_uint16_t_ConnectionFlags_ControlStatusNative(handler, false));
  }

  private void SwigDirectorMethodgetListenerStreamState(IntPtr listenerStream, IntPtr handler) {
    getListenerStreamState(new la.avdecc.entity.model.StreamIdentification(listenerStream, false), new Handler_StreamIdentification_StreamIdentification_uint16_t_ConnectionFlags_ControlStatusNative(handler, false));
  }

  /// <summary>
  /// The connection index is a plain ushort and passes through unchanged; only the pointer
  /// arguments need wrapping.
  /// </summary>
  private void SwigDirectorMethodgetTalkerStreamConnection(IntPtr talkerStream, ushort connectionIndex, IntPtr handler) {
    getTalkerStreamConnection(new la.avdecc.entity.model.StreamIdentification(talkerStream, false), connectionIndex, new Handler_StreamIdentification_StreamIdentification_uint16_t_ConnectionFlags_ControlStatusNative(handler, false));
  }
}

}
