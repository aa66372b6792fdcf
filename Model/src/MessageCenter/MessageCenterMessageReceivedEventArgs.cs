/*
 * Carries the log message just added when the message center raises MessageReceived.
 */
using System;

namespace Model.MessageCenter;

public class MessageCenterMessageReceivedEventArgs(LogMessage message) : EventArgs
{
    public LogMessage Message { get; } = message;
}
