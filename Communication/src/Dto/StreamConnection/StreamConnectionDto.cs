namespace Communication.Dto.StreamConnection;

/// <summary>
/// A listener stream and the talker stream it is bound to.
/// </summary>
public record StreamConnectionDto(ulong listenerEntityId, ushort listenerStreamIndex, ulong talkerEntityId, ushort talkerStreamIndex);
