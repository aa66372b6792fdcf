/*
 * Network-wide sampling rate; ResolveInterruptedDevices picks, from the given devices, those
 * affected by requestedRate.
 */
namespace Model.SamplingRate;

public interface ISamplingRateService
{
	Freq GeneralSamplingRate { get; }

	event EventHandler<GeneralSamplingRateChangedEventArgs> GeneralSamplingRateChanged;

	List<IDevice> ResolveInterruptedDevices(IEnumerable<IDevice> devices, Freq requestedRate);

	Task SetGeneralSamplingRate(Freq rate, IEnumerable<IDevice> devicesToChange);
}
