namespace Communication.Dto.Controller;

/// <summary>
/// One audio unit of an entity and its sampling rates.
/// </summary>
public record AudioUnitDto(uint CurrentSamplingRate, List<uint> SupportedSamplingRates, bool SupportsSamplingRateConvertion);
