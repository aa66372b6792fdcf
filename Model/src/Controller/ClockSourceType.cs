/*
 * Kinds of clock source; MediaClockStream is another name for ClockInputStream.
 */
namespace Model.Controller;

public enum ClockSourceType
{
	Internal,
	External,
	ClockInputStream,
	AudioInputStream,
	MediaClockStream = ClockInputStream
}
