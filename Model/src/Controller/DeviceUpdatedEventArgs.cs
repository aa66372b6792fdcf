/*
 * Wraps the stored Device just refreshed from an update event.
 */
using System;

namespace Model.Controller;

public class DeviceUpdatedEventArgs : EventArgs
{
    public DeviceUpdatedEventArgs(Device updatedDevice)
    {
        UpdatedDevice = updatedDevice;
    }

    public Device UpdatedDevice { get; }
}
