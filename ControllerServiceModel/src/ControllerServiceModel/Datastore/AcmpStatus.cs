namespace ControllerServiceModel.Datastore;

/// <summary>
/// ACMP status code (IEEE 1722.1); only success is told apart.
/// </summary>
public enum AcmpStatus : byte
{
    /// <summary>The ACMP command succeeded.</summary>
    Success = 0,
}
