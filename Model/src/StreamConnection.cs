/*
 * Describes a link from one talker stream to one listener stream, each given as an entity id plus
 * a stream index. Only the error flag and error details can change after construction.
 */
using CsvHelper.Configuration.Attributes;
using Model.Controller;

namespace Model;

public class StreamConnection
{
    public StreamConnection(ulong listenerEntityId, ushort listenerStreamIndex, ulong talkerEntityId, ushort talkerStreamIndex, bool hasConnectionError)
    {
        ListenerEntityId = listenerEntityId;
        ListenerStreamIndex = listenerStreamIndex;
        TalkerEntityId = talkerEntityId;
        TalkerStreamIndex = talkerStreamIndex;
        HasConnectionError = hasConnectionError;
    }

    /// <summary>
    /// The CSV library writes and reads this id through EntityId.Converter instead of as a raw
    /// number; the talker id uses the same converter.
    /// </summary>
    [TypeConverter(typeof(EntityId.Converter))]
    public ulong ListenerEntityId { get; }

    public ushort ListenerStreamIndex { get; }

    [TypeConverter(typeof(EntityId.Converter))]
    public ulong TalkerEntityId { get; }

    public ushort TalkerStreamIndex { get; }

    public bool HasConnectionError { get; set; }

    public string ErrorDetails { get; set; }
}
