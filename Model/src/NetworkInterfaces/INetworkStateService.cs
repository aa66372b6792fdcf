/*
 * Holds the chosen primary and secondary network interfaces and their online state.
 * SetNetworkInterfaces sets both together, and separate events report a change of interface and a
 * change of status.
 */
namespace Model.NetworkInterfaces;

public interface INetworkStateService
{
	bool IsPrimaryInterfaceOnline { get; }
	bool IsSecondaryInterfaceOnline { get; }

	INetworkInterface PrimaryInterface { get; }
	INetworkInterface SecondaryInterface { get; }

	event EventHandler<InterfaceChangedEventArgs> InterfaceChanged;
	event EventHandler<InterfaceStatusChangedEventArgs> InterfaceStatusChanged;

	void SetNetworkInterfaces(INetworkInterface primaryInterface, INetworkInterface secondaryInterface);

	void StartListening();
	void StopListening();
}
