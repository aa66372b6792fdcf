namespace ControllerServiceModel;

/// <summary>
/// Index of a controller, which is also the index of the AVB interface it serves.
/// </summary>
public enum ControllerIndex
{
    /// <summary>Primary controller, primary AVB interface.</summary>
    Primary = 0,
    /// <summary>Secondary controller, secondary AVB interface.</summary>
    Secondary = 1,
    /// <summary>Number of controllers.</summary>
    Max = 2,
}
