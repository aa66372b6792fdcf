namespace ControllerServiceModel;

/// <summary>
/// Creates controllers.
/// </summary>
public interface IAvdeccEntitiesControllerFactory
{
    /// <summary>Creates a controller with the given ProgID.</summary>
    IAvdeccEntitiesController CreateAvdeccEntitiesController(ushort progId);
}
