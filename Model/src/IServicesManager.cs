/*
 * Groups eight services under one object so callers reach them through a single reference. Each of
 * the eight declares its own StartListening and StopListening pair, and the manager declares the
 * same pair for the whole group.
 */
using Model.AudioClusters;
using Model.Controller;
using Model.Counters;
using Model.DynamicMappings;
using Model.NetworkInterfaces;
using Model.StreamConnections;
using Model.StreamInfo;


namespace Model;

public interface IServicesManager
{
	IAudioClustersService					AudioClustersService { get; }
    IControllerService						ControllerService { get; }
    IDynamicMappingsService					DynamicMappingsService { get; }
	INetworkInterfaceService				NetworkInterfaceService { get; }
	INetworkStateService					NetworkStateService { get; }
    IStreamConnectionsService				StreamConnectionsService { get; }
    IStreamInfoService						StreamInfoService { get; }
	IErrorCountersService					ErrorCountersService { get; }

	void StartListening();
	void StopListening();
}
