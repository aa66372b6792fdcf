namespace ControllerServiceModel.Exceptions;

/// <summary>
/// A controller operation failed.
/// </summary>
public class AvdeccControllerException : Exception
{
    /// <summary>Creates the exception with a message.</summary>
    public AvdeccControllerException(string message) : base(message)
    {
    }

    /// <summary>Wraps the exception that made the operation fail.</summary>
    public AvdeccControllerException(Exception inner) : base(inner.Message, inner)
    {
    }
}
