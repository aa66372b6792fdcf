using System.Collections.Immutable;


namespace Model.StreamConnections;

/// <summary>
/// This service provides you the <see cref="StreamConnection"/>'s which can be performed
/// according the provided <see cref="INetworkInterface"/>'s. You can be notify about only related talker or listener
/// <see cref="StreamConnection"/>'s by getting an (enumerated) collection of related ones. For a general update
/// take a look at the implementations when existing.
/// </summary>
public interface IStreamConnectionsService
{
	IReadOnlyCollection<StreamConnection> AvailableConnections { get; }

	/// <summary>
	/// Collection changes and single-connection updates are separate events.
	/// </summary>
	event EventHandler<StreamConnectionsCollectionChangedEventArgs> StreamConnectionsChanged;
	event EventHandler<StreamConnectionUpdatedEventArgs> StreamConnectionUpdated;

	/// <summary>
	/// Per-entity queries let a view handle only its own talker or listener instead of the whole
	/// AvailableConnections set.
	/// </summary>
	IReadOnlyCollection<StreamConnection> GetAvailableConnectionsForListener(ulong listenerEntityId);
	IReadOnlyCollection<StreamConnection> GetAvailableConnectionsForTalker(ulong talkerEntityId);

	void StartListening();
	void StopListening();
}
