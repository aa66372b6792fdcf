/*
 * Result of comparing two stream formats; Matches and NoCompatibility alias Equal and
 * FormatMismatch.
 */
namespace Model.StreamInfo;

public enum FormatComparisonResult
{
	Equal,
	ChannelsMismatch,
	SamplingRateMismatch,
	SamplingAndChannelsMismatch,
	FormatMismatch,
	Matches = Equal,
	NoCompatibility = FormatMismatch
}
