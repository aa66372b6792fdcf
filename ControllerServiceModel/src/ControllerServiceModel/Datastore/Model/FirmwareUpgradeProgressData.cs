namespace ControllerServiceModel.Datastore.Model;

/// <summary>
/// Step and progress (percent) of a firmware upgrade.
/// </summary>
public record FirmwareUpgradeProgressData(FirmwareUpgradeProgressState State, float Progress);
