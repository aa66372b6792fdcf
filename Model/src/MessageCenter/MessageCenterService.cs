/*
 * Collects log messages in memory in arrival order and raises MessageReceived for each one added.
 * Messages come from adapter notifications and from local helpers for system info and interface
 * changes. Each notification becomes a LogMessage. Talker offline set and cleared notifications
 * are grouped by listener, interface and talker, so only the first set and the final clear are
 * logged. The list can be cleared, which raises MessagesCleared, or written as CSV. Adapter
 * notifications arrive only after StartListening, and clearing and saving report analytics.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using Communication.Interfaces;
using Communication.Interfaces.MessageCenter;
using Model.Analytics;
using Model.NetworkInterfaces;
using CsvHelper;
using CsvHelper.Configuration;
using Model.Controller;
using System.Runtime.InteropServices;

namespace Model.MessageCenter;

public class MessageCenterService : IMessageCenterService
{
    private readonly IMessageCenterAdapter _messageCenterAdapter;
    private readonly IAnalyticsService _countlyInfoService;
    /// <summary>
    /// Grows until ClearMessages; entries are never removed one by one.
    /// </summary>
    private readonly List<LogMessage> _messages = new();
    /// <summary>
    /// Keyed "listener_interface_talker". Holds the listener stream indexes recorded for that key
    /// until ListenerConnectionTalkerOfflineCleared empties the list.
    /// </summary>
    private readonly Dictionary<string, List<uint>> _listenerConnectionsLostTalkerAgregated = new();

    public MessageCenterService(IMessageCenterAdapter messageCenterAdapter, IAnalyticsService countlyInfoService)
    {
        // Runs before any handler can subscribe, so the system info entry only appears in Messages
        // and raises no event to listeners.
        AddSystemInfoMessage();
        _messageCenterAdapter = messageCenterAdapter;
        _countlyInfoService = countlyInfoService;
    }

    public event EventHandler<MessageCenterMessageReceivedEventArgs>? MessageReceived;

    public event EventHandler<EventArgs>? MessagesCleared;

    public IReadOnlyList<LogMessage> Messages => _messages.AsReadOnly();

    public void RequestPrecedentLogs(int numberOfRequestingLogs) { }

    public void RequestPrecedentLogs(DateTimeOffset allLogsSince) { }

    /// <summary>
    /// Appends first, then raises the event synchronously, so handlers already find the message in
    /// Messages.
    /// </summary>
    public void AddMessage(LogMessage message)
    {
        _messages.Add(message);
        MessageReceived?.Invoke(this,
            new MessageCenterMessageReceivedEventArgs(message));
    }

    public void StartListening()
    {
        // Subscribes before starting the adapter so the handler is in place for the first
        // notification.
        _messageCenterAdapter.EventReceived += MessageCenterEventReceived;
        _messageCenterAdapter.StartListening();
    }

    public void StopListening()
    {
        _messageCenterAdapter.StopListening();
        _messageCenterAdapter.EventReceived -= MessageCenterEventReceived;
    }

    public Task SetupDebugLogs(bool enabled)
    {
        return _messageCenterAdapter.SetupDebugLogs(enabled);
    }

    private string GetListenerConnectionsLostTalkerAgregatedKey(NotificationReceivedEventArgs e)
    {
        // Needs a non-null Connection. Stream indexes are left out, so every stream between one
        // listener interface and one talker shares a key: listener 5, interface 0, talker 7 give
        // "5_0_7".
        return $"{e.Connection!.listenerEntityId}_{e.AvbInterfaceIndex}_{e.Connection.talkerEntityId}";
    }

    private void MessageCenterEventReceived(object? sender, NotificationReceivedEventArgs e)
    {
        StreamConnection? streamConnection = null;
        if (e.Connection != null)
        {
            streamConnection = new StreamConnection(e.Connection.listenerEntityId, e.Connection.listenerStreamIndex, e.Connection.talkerEntityId, e.Connection.talkerStreamIndex, false);
        }
        var logMessage = new LogMessage(e.DateTimeOffset, e.Type, e.Level)
        {
            EntityId = e.EntityId,
            StreamIndexes = e.StreamIndexes,
            Connection = streamConnection,
            AvbInterfaceIndex = e.AvbInterfaceIndex,
            Text = e.Text,
            Countable = ResolveCountable(e.Type)
        };

        // Talker offline set and cleared entries go through the aggregation map and may be dropped
        // instead of logged.
        if (e.Type == NotificationType.ListenerConnectionTalkerOfflineSet)
        {
            ProcessListenerConnectionLostTalkerSet(e, logMessage);
            return;
        }
        else if (e.Type == NotificationType.ListenerConnectionTalkerOfflineCleared)
        {
            ProcessListenerConnectionLostTalkerClear(e, logMessage);
            return;
        }

        AddMessage(logMessage);
    }

    private bool ResolveCountable(NotificationType type)
    {
        switch(type)
        {
            case NotificationType.PtpState:
            case NotificationType.TraceOperation:
            case NotificationType.SystemInfo:
                return false;
            default:
                return true;
        }
    }

    private void ProcessListenerConnectionLostTalkerClear(NotificationReceivedEventArgs e, LogMessage logMessage)
    {
        var mapKey = GetListenerConnectionsLostTalkerAgregatedKey(e);
        // With no entry for the key, the cleared notification is dropped.
        if (_listenerConnectionsLostTalkerAgregated.TryGetValue(mapKey, out var streamIndexes))
        {
            // Trace for one key: set for stream 2 is logged and stores [2]; set for stream 3 is
            // dropped; clear for stream 3 removes nothing and is dropped; clear for stream 2
            // empties the list, is logged and removes the key.
            streamIndexes.Remove(e.Connection!.listenerStreamIndex);
            // Logged only when the last stream index for the key is removed. Removing the key lets
            // the next set notification be logged again.
            if (streamIndexes.Count == 0)
            {
                AddMessage(logMessage);
                _listenerConnectionsLostTalkerAgregated.Remove(mapKey);
            }
        }
    }

    private void ProcessListenerConnectionLostTalkerSet(NotificationReceivedEventArgs e, LogMessage logMessage)
    {
        // Only the first set notification per key is logged. Later ones for the same key are dropped
        // and their stream index is not added.
        if (_listenerConnectionsLostTalkerAgregated.TryAdd(GetListenerConnectionsLostTalkerAgregatedKey(e), new List<uint> { e.Connection!.listenerStreamIndex}))
        {
            AddMessage(logMessage);
        }
    }

    public void ClearMessages()
    {
        // The event is raised after the list is emptied, and analytics is reported last.
        _messages.Clear();
        MessagesCleared?.Invoke(this, new EventArgs());
        _countlyInfoService.ReportClearMessageLogs();
    }

    public async Task SaveMessages(Uri filePath)
    {
        // A URI that is not a file URI is ignored: nothing is written and nothing is reported.
        if (filePath.IsFile)
        {
            // LocalPath gives an unescaped, platform-specific file path. File.Create overwrites an
            // existing file.
            using var writer = new StreamWriter(File.Create(filePath.LocalPath));
            using (var csv = new CsvWriter(writer, CultureInfo.InvariantCulture))
            {
                // A copy, because messages keep arriving from the service while the file is written.
                await csv.WriteRecordsAsync(_messages.ToList());
            }
            // Reached only after all records are written, so a failed write reports nothing.
            _countlyInfoService.ReportSaveMessageLogs();
        }
    }

    public void AddSelectedNetworkInterfaceMessage(INetworkInterface networkInterface)
    {
        AddMessage(new LogMessage(DateTimeOffset.Now, NotificationType.SelectedInterfaceChanged, NotificationLogLevel.Info)
            {
                Text = networkInterface.Alias,
                Countable = false
            });
    }

    private void AddSystemInfoMessage()
    {
        AddMessage(new LogMessage(DateTimeOffset.Now, NotificationType.SystemInfo, NotificationLogLevel.Info)
        {
            Text = RuntimeInformation.OSDescription + " (arch " + RuntimeInformation.OSArchitecture.ToString().ToLower() + ")",
        });
    }
}
