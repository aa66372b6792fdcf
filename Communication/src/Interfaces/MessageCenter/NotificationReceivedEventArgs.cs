using Communication.Dto.StreamConnection;

namespace Communication.Interfaces.MessageCenter;

/// <summary>
/// One notification; which optional members are set depends on <see cref="Type"/>.
/// </summary>
public class NotificationReceivedEventArgs(DateTimeOffset dateTimeOffset, NotificationType type, NotificationLogLevel level) : EventArgs
{
    /// <summary>When the notification was raised.</summary>
    public DateTimeOffset DateTimeOffset { get; } = dateTimeOffset;

    /// <summary>Kind of the notification.</summary>
    public NotificationType Type { get; } = type;

    /// <summary>Severity of the notification.</summary>
    public NotificationLogLevel Level { get; } = level;

    /// <summary>The entity concerned (the listener for connection notifications).</summary>
    public ulong? EntityId { get; init; }

    /// <summary>The streams concerned.</summary>
    public List<uint>? StreamIndexes { get; init; }

    /// <summary>The connection concerned.</summary>
    public StreamConnectionDto? Connection { get; init; }

    /// <summary>The listener's AVB interface of the connection.</summary>
    public uint? AvbInterfaceIndex { get; init; }

    /// <summary>Free text of the notification.</summary>
    public string? Text { get; init; }
}
