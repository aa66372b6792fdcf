namespace ControllerServiceModel.Exceptions;

/// <summary>
/// The requested stream does not exist.
/// </summary>
public class StreamNotFoundException : Exception
{
    /// <summary>Creates the exception.</summary>
    public StreamNotFoundException() : base("Stream not found")
    {
    }

    /// <summary>Creates the exception with a message.</summary>
    public StreamNotFoundException(string message) : base(message)
    {
    }
}
