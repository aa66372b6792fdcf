/*
 * Wraps a model network interface as an observable object and mirrors six of its properties into
 * generated observable properties. The constructor fills them once. It then re-copies all six on
 * every change notification from the core interface. It does not subscribe when the wrapped object
 * is the shared NotSelected placeholder. Equality, hashing and ordering are all delegated to the
 * wrapped core interface.
 */
using System;
using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;
using Model;
using Model.Controller;

namespace ViewModels.DialogsAndWindows;

public partial class ObservableNetworkInterface : ObservableObject, IComparable<ObservableNetworkInterface>
{
    public ObservableNetworkInterface(INetworkInterface networkInterface)
    {
        CoreInterface = networkInterface;
        // This is a reference check against the shared placeholder instance, not a value
        // comparison.
        IsEmptyInterface = ReferenceEquals(CoreInterface,
            Model.NetworkInterfaces.NetworkInterface.NotSelected);
        Id = networkInterface.Id;
        // The mirrored properties are filled even for the placeholder, so a view bound to it still
        // shows its values.
        Update();
        if (IsEmptyInterface) 
            return;

        // Any property change on the core interface, whatever its name, refreshes all six mirrored
        // values.
        networkInterface.PropertyChanged += (s, e) =>
        {
            Update();
        };
    }

    public INetworkInterface CoreInterface { get; }
    public string Id { get; }
    [ObservableProperty] private string _description;
    [ObservableProperty] private string _alias;
    [ObservableProperty] private bool _isConnected;
    [ObservableProperty] private bool _isEnabled;
    [ObservableProperty] private MacAddress _macAddress;
    [ObservableProperty] private IReadOnlyList<string> _ipAddresses;
    public bool IsEmptyInterface { get; }

        
    /// <summary>
    /// Each generated setter raises PropertyChanged only when the new value differs, so a refresh
    /// reports only the properties that actually changed.
    /// </summary>
    private void Update()
    {
        Description = CoreInterface.Description;
        Alias = CoreInterface.Alias;
        IsConnected = CoreInterface.IsConnected;
        IsEnabled = CoreInterface.IsEnabled;
        MacAddress = CoreInterface.MacAddress;
        IpAddresses = CoreInterface.IpAddresses;
    }

    public override bool Equals(object obj)
    {
        // Two wrappers around the same core interface are equal, which keeps this consistent with
        // GetHashCode.
        return obj is ObservableNetworkInterface other && CoreInterface.Equals(other.CoreInterface);
    }

    public override int GetHashCode()
    {
        return CoreInterface.GetHashCode();
    }

    public int CompareTo(ObservableNetworkInterface other)
    {
        return ((IComparable<INetworkInterface>)CoreInterface).CompareTo(other?.CoreInterface);
    }
}
