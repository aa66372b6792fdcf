/*
 * Internal connections store that gets its stream-info store and connections provider through
 * setters and reacts to online-status changes.
 */
using ControllerService.Datastore;
using ControllerServiceModel.Datastore;

namespace ControllerService.Internal
{
    internal interface IInternalSingleAvdeccConnectionsDataStore : IInternalAvdeccConnectionsDataStore
    {
        /// <summary>
        /// Shaped as an event-handler method, taking the sender and the new online state.
        /// </summary>
        void OnOnlineStatusChanged(object sender, bool isOnline);

        void SetStreamInfoDataStore(IAvdeccStreamInfoDataStore streamInfoDataStore);
        void SetConnectionsProvider(IAvdeccConnectionsProvider connectionsProvider);
    }
}
