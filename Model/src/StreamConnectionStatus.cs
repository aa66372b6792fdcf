/*
 * State of a stream connection: connected or in error.
 */
namespace Model;

public enum StreamConnectionStatus
{
	Connected,
	Error
}
