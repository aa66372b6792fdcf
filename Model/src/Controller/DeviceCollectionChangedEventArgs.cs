/*
 * Carries one collection change: the online devices after the change, plus the devices added and
 * removed in that batch. ControllerService fills it after each aggregated batch.
 */
using System.Collections.Generic;

namespace Model.Controller;

public class DeviceCollectionChangedEventArgs
{
    public DeviceCollectionChangedEventArgs(IReadOnlyList<IDevice> updatedCollection, IReadOnlyList<IDevice> addedDevices, IReadOnlyList<IDevice> removedDevices)
    {
        UpdatedCollection = updatedCollection;
        AddedDevices = addedDevices;
        RemovedDevices = removedDevices;
    }

    public IReadOnlyList<IDevice> UpdatedCollection { get; }
    public IReadOnlyList<IDevice> AddedDevices { get; }
    public IReadOnlyList<IDevice> RemovedDevices { get; }
}
