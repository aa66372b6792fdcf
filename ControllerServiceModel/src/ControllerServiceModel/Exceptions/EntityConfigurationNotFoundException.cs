namespace ControllerServiceModel.Exceptions;

/// <summary>
/// The requested configuration of an entity does not exist.
/// </summary>
public class EntityConfigurationNotFoundException(string message) : Exception(message);
