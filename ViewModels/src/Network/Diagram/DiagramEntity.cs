/*
 * Diagram node for a device as seen through one of its AVB interfaces. On every device property
 * change it copies the name and identify state, and it raises AsPathChanged when that interface's
 * AS path differs from the previous one. Identify is passed on to the device.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using Model;
using Model.Controller;

namespace ViewModels.Network.Diagram;

public abstract partial class DiagramEntity : DiagramDevice
{
    public event EventHandler<EventArgs>? AsPathChanged;

    [ObservableProperty]
    private ulong _errorCounter;

    [ObservableProperty]
    private bool _isIdentifying;

    [ObservableProperty]
    private bool _isVirtual;

    private IDevice _device;

    private List<ulong> _lastAsPath;

    private readonly ushort _avbInterfaceIndex;

    protected DiagramEntity(IDevice device, ushort avbInterfaceIndex)
    {
        _avbInterfaceIndex = avbInterfaceIndex;
        _device = device;
        // The index must be valid for device.AvbInterfaces, because it is used again on every
        // Update.
        IAvbInterface avbInterface = device.AvbInterfaces[_avbInterfaceIndex];
        _lastAsPath = avbInterface.AsPath;
        _isVirtual = device.IsVirtual;
        ClockIdentity = avbInterface.ClockIdentity;
        device.PropertyChanged += (_, _) => Update(device);
        Update(device);
    }

    public string Vendor => _device.Vendor;
    public string Model => _device.Type;
    public ulong InternalSwitchEntityId { get; set; }

    public ulong EntityId => _device.EntityId;
    public ulong ClockIdentity { get; }

    public void Update(IDevice device)
    {
        Name = device.Name;
        IsIdentifying = device.IsIdentifying;

        var newAsPath = device.AvbInterfaces[_avbInterfaceIndex].AsPath;
        // The paths are compared element by element, so a new list with the same ids raises no
        // event, while a change from [1,2] to [1,3] does.
        var asPathChanged = !_lastAsPath.SequenceEqual(newAsPath);
        _lastAsPath = newAsPath;
        if (asPathChanged)
        {
            AsPathChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public Task Identify()
    {
        return _device.Identify();
    }
}
