/*
 * One message-center log entry. Timestamp, type and level are fixed at construction, and the
 * optional details are set through initializers. Countable defaults to true unless the creator
 * overrides it.
 */
using System;
using System.Collections.Generic;
using Communication.Interfaces.MessageCenter;

namespace Model.MessageCenter;

public class LogMessage(DateTimeOffset timestamp, NotificationType type, NotificationLogLevel level)
{
    public bool Countable { get; init; } = true;

    public DateTimeOffset Timestamp { get; } = timestamp;

    public NotificationType Type { get; } = type;
    
    public NotificationLogLevel Level { get; } = level;

    /// <summary>
    /// When messages are saved as CSV, CsvHelper formats the id with this converter.
    /// </summary>
    [CsvHelper.Configuration.Attributes.TypeConverter(typeof(Controller.EntityId.Converter))]
    public ulong? EntityId { get; init; }

    public List<uint>? StreamIndexes { get; init; }

    public StreamConnection? Connection { get; init; }

    public uint? AvbInterfaceIndex { get; init; }
    public string? Text { get; init; }
}
