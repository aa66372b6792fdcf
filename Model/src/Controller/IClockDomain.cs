/*
 * One clock domain of a device, with the clock sources it offers.
 */
namespace Model.Controller;

public interface IClockDomain
{
	bool CanBeAClockSource { get; }
	uint Index { get; }
	ulong MasterClockDomain { get; }
	IEnumerable<ClockSource> ClockSources { get; }
}
