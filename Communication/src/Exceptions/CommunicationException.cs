namespace Communication.Exceptions;

/// <summary>
/// A call to the service failed.
/// </summary>
public class CommunicationException : Exception
{
    /// <summary>
    /// Creates the exception with the message and the error it wraps, if any.
    /// </summary>
    public CommunicationException(string message, Exception? innerException = null) : base(message, innerException)
    {
    }
}
