using System.Collections.Immutable;


namespace Model.MessageCenter;

/// <summary>
/// RequestPrecedentLogs either fetches logs since a point in time or a given number of buffered
/// logs.
/// </summary>
public interface IMessageCenterService
{
	IReadOnlyList<LogMessage> Messages { get; }

	/// <summary>
	/// Request all logs which have been received before starting
	/// the MessageCenterService.
	/// </summary>
	void RequestPrecedentLogs(DateTimeOffset allLogsSince);

	/// <summary>
	/// Request all logs the PTPService has in his internal buffer.
	/// </summary>
	void RequestPrecedentLogs(int numberOfRequestingLogs);

	void StartListening();
	void StopListening();

	void AddMessage(LogMessage message);

	void ClearMessages();

	/// <summary>
	/// Takes a Uri rather than a path string.
	/// </summary>
	Task SaveMessages(Uri filePath);

	void AddSelectedNetworkInterfaceMessage(INetworkInterface networkInterface);

	event EventHandler<MessageCenterMessageReceivedEventArgs> MessageReceived;
	event EventHandler<EventArgs> MessagesCleared;

	Task SetupDebugLogs(bool enabled);
}
