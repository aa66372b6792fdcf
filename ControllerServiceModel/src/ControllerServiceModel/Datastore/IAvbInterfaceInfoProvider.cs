namespace ControllerServiceModel.Datastore;

/// <summary>
/// Reports gPTP grandmaster and link changes of AVB interfaces.
/// </summary>
public interface IAvbInterfaceInfoProvider
{
    /// <summary>Raised when the grandmaster of an AVB interface changes.</summary>
    event EventHandler<AvbInterfaceGrandmasterStatus>? AvbInterfaceGrandmasterChananged;

    /// <summary>Raised when the link state of an AVB interface changes.</summary>
    event EventHandler<AvbInterfaceInfoStatus>? AvbInterfaceInfoChananged;
}
