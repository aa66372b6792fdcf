using ControllerService.Datastore;
using ControllerServiceModel;
using ControllerServiceModel.Datastore.Model;

namespace ControllerService
{
    /// <summary>
    /// Dependencies for ControllerService. Setting CheckPcap to false skips the Windows
    /// capture-driver check and the capture-library report. AdditionalInterfaceTypes is passed to
    /// NetworkInterfacesDataStore.
    /// </summary>
    public record ControllerServiceConfig(
        INetworkInterfacesProvider NetworkInterfacesProvider,
        IAvdeccEntitiesControllerFactory ControllerFactory,
        /// <summary>
        /// Storage for registry-like hierarchical preference settings
        /// </summary>
        ISettingsManager SettingsManager
    )
    {
        /// <summary>
        /// Should controller check PCAP not only for IEEE 1722 lib?
        /// </summary>
        public bool CheckPcap { get; init; } = true;

        /// <summary>
        ///  Interface types to handle without warning
        /// </summary>
        public NetworkInterface.InterfaceType[] AdditionalInterfaceTypes { get; init; } = [];
    };
}
