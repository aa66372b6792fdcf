namespace ControllerServiceModel.Exceptions;

/// <summary>
/// A controller operation got no answer in time.
/// </summary>
public class AvdeccOperationTimeoutException(string message) : AvdeccControllerException(message);
