/*
 * Entry point for device control: queries return IDevice objects, and each command addresses
 * devices by 64-bit entity id plus a stream or descriptor index and returns a Task. It also covers
 * virtual entities loaded from a file, export and import of network state, and firmware upgrade
 * with progress and cancellation. Three events report changes to the device collection, device
 * updates and bind previews.
 */
using Model.SamplingRate;
using Model.Import;
using Communication.Interfaces.Controller;


namespace Model.Controller;

public interface IControllerService
{
    /// <summary>
    /// onlineOnly defaults to true, so offline devices are left out unless false is passed.
    /// </summary>
    IReadOnlyList<IDevice> GetDevices(bool onlineOnly = true);
    IDevice GetDevice(ulong entityId, bool onlineOnly = true);

    event EventHandler<DeviceCollectionChangedEventArgs> DeviceCollectionChanged;
    event EventHandler<DeviceUpdatedEventArgs> DeviceUpdated;
	event EventHandler<PreviewBindEventArgs> PreviewBind;

    Task SetDeviceName(ulong entityId, string name);
    Task BindStream(ulong listenerEntityId, ushort listenerStreamIndex, ulong talkerEntityId, ushort talkerStreamIndex);
	Task BindFirstCommonStreamOfListeners(List<ulong> listenersEntityId, ulong talkerEntityId, ushort talkerStreamIndex);
	Task UnbindStream(ulong listenerEntityId, ushort listenerStreamIndex);
	Task SelectClockDomainLeader(ulong entityId);
	Task SelectClockSource(ulong entityId, ushort index);
	Task SelectConfiguration(ulong entityId, uint configurationIndex);
	Task RequestExclusiveAccess(ulong entityId);
	Task ReleaseExclusiveAccess(ulong entityId);
	Task SetSamplingRate(Freq samplingRate, IEnumerable<ulong> entityIdList);
	Task Identify(ulong entityId, uint durationMs);

	Task LoadVirtualEntities(string path);
	Task UnloadVirtualEntities(IEnumerable<ulong> entityIdList);

	Task ExportNetworkState(string filename, bool binary);
	/// <summary>
	/// Import is split: PreloadNetworkState reads a file into DeviceImportData, and
	/// SubmitLoadNetworkState takes raw bytes plus a map from entity id to configuration.
	/// </summary>
	Task<DeviceImportData> PreloadNetworkState(string path);
	Task SubmitLoadNetworkState(byte[] bytes, Dictionary<ulong, ulong> entityIdToConfiguration);
	Task FirmwareUpgrade(ulong entityId, byte[] bytes, IProgress<FirmwareUpdateProgressData> progressHandler, CancellationToken cancellationToken = default);

	void StartListening();
    void StopListening();
}
