/*
 * Current and supported sampling rates of one audio unit.
 */
namespace Model.Controller;

public interface IAudioUnit
{
	uint CurrentSamplingRate { get; }
	List<uint> SupportedSamplingRates { get; }
	bool SupportsSamplingRateConvertion { get; }
}
