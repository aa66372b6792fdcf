/*
 * Kind of change to a stream connection; Unavailable is another name for Removed.
 */
namespace Model.StreamConnections;

public enum StreamConnectionUpdatedType
{
	Added,
	Removed,
	StateUpdated,
	Unavailable = Removed
}
