/*
 * Holds the observable view state of one overview device: name, vendor-and-type text, lock,
 * identify and virtual flags, and its stream view models. When it is built from an IDevice, that
 * device's values seed the fields, and Update copies fresh values later. A change to any property
 * of any current stream is raised again as StreamUpdated, with that stream as the argument.
 * Distinction marks either the header or one stream index.
 */
using Communication;
using CommunityToolkit.Mvvm.ComponentModel;
using Model;
using Model.StreamInfo;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ViewModels.Overview;

public abstract partial class ViewDevice : ObservableObject
{
    [ObservableProperty]
    private List<ViewStream> _streams = new();
    
    private readonly IDevice? _device;
    private readonly HashSet<StreamingFormat> _streamingFormats = new();
    
    [ObservableProperty]
    private bool _isExpanded;

    [ObservableProperty]
    private string _name;
    
    [ObservableProperty]
    private bool _hasRedDot;

    [ObservableProperty]
    private bool _isLocked;

    [ObservableProperty]
    private bool _isIdentifying;
    
    [ObservableProperty]
    private bool _isVirtual;

    public event EventHandler<ViewStream?>? StreamUpdated;

    public ulong EntityId { get; }

    [ObservableProperty]
    private string _vendorAndType;

    [ObservableProperty]
    private bool _isDistincted;

    public void SetDistinction() => SetDistinction(true, -1);

    public void SetDistinction(int channelIndex) => SetDistinction(false, channelIndex);

    public void ClearDistinction() => SetDistinction(false, -1);

    public HashSet<StreamingFormat> AllStreamingFormats
    {
        get
        {
            // The cache is filled only while it is empty, so a device whose streams expose no
            // formats scans them again on every read. Replacing Streams clears the cache through
            // OnStreamsChanging.
            if (_streamingFormats.Count == 0)
            {
                // Is lazy evaluated, as we only want to calculate it once
                foreach (var stream in Streams)
                foreach (var format in stream.SupportedFormats)
                    _streamingFormats.Add(format);
            }

            return _streamingFormats;
        }
    }

    /// <summary>
    /// Example: SetDistinction(2) clears the header flag and marks only Streams[2].
    /// ClearDistinction passes -1, which matches no index, so every stream is cleared.
    /// </summary>
    private void SetDistinction(bool hoverHeader, int hoverIndex)
    {
        IsDistincted = hoverHeader;
        for (var i = 0; i < Streams.Count; i++)
            Streams[i].IsDistincted = hoverIndex == i;
    }

    protected ViewDevice(ulong entityId, string name, string vendor, string deviceType)
    {
        EntityId = entityId;
        _name = name;
        _vendorAndType = string.Empty;
        _isLocked = false;
        _isIdentifying = false;
        _isVirtual = false;

        UpdateVendorAndType(vendor, deviceType);
    }
    
    protected ViewDevice(IDevice device) : this(device.EntityId, device.Name, device.Vendor, device.Type)
    {
        _device = device;
        // Any nonzero locking controller id counts as locked, and Update uses the same rule.
        _isLocked = device.LockingControllerEntityId != 0ul;
        _isIdentifying = device.IsIdentifying;
        _isVirtual = device.IsVirtual;
    }

    /// <summary>
    /// A view made with the id-and-name constructor has no IDevice, so Identify throws here instead
    /// of returning a task.
    /// </summary>
    public Task Identify() => _device?.Identify()
                              ?? throw new InvalidOperationException("Cannot identify offline device");

    private void UpdateVendorAndType(string vendor, string deviceType) => VendorAndType = vendor + " " + deviceType;

    protected void Update(object? sender, EventArgs e)
    {
        if (sender is IDevice device)
        {
            Name = device.Name;
            IsLocked = device.LockingControllerEntityId != 0ul;
            IsIdentifying = device.IsIdentifying;
            IsVirtual = device.IsVirtual;

            UpdateVendorAndType(device.Vendor, device.Type);
        }
    }
    
    /// <summary>
    /// This runs before the new list is stored, so Streams still holds the old list here. Handlers
    /// move from the old streams to the new ones, so dropped streams stop raising StreamUpdated.
    /// </summary>
    partial void OnStreamsChanging(List<ViewStream> value)
    {
        _streamingFormats.Clear();
        
        foreach (var stream in Streams)
            stream.PropertyChanged -= OnStreamPropertyChanged;
        
        foreach (var stream in value)
            stream.PropertyChanged += OnStreamPropertyChanged;
    }

    private void OnStreamPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        StreamUpdated?.Invoke(this, sender as ViewStream);
    }
}
