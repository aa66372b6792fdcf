/*
 * Lists the host's network adapters, looks one up by its string Id, and raises events when the set
 * or a single adapter changes.
 */
using System.Collections.Immutable;


namespace Model.NetworkInterfaces;

public interface INetworkInterfaceService
{
	IReadOnlyList<INetworkInterface> AvailableInterfaces { get; }

	event EventHandler<NetworkInterfaceCollectionChangedEventArgs> InterfaceCollectionChanged;
	event EventHandler<InterfaceUpdatedEventArgs> InterfaceUpdated;

	INetworkInterface GetInterfaceById(string id);

	void StartListening();
	void StopListening();
}
