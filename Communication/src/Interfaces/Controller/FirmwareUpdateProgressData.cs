namespace Communication.Interfaces.Controller;

/// <summary>
/// One progress report of a firmware upgrade; Progress is in percent.
/// </summary>
public record FirmwareUpdateProgressData(FirmwareUpdateProgressState State, float Progress);
