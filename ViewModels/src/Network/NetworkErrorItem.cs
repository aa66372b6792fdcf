/*
 * One observable row of the network error list: a fixed error type and display name, plus an
 * affected-device count that notifies bindings when it is updated.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Model.Counters;

namespace ViewModels.Network;

public partial class NetworkErrorItem : ObservableObject
{
    [ObservableProperty]
    private int _affectedDevicesCount;

    public NetworkErrorItem(ErrorType errorType, string name) : this(errorType, name, 0)
    {
    }

    public NetworkErrorItem(ErrorType errorType, string name, int initialCounter)
    {
        Name = name;
        ErrorType = errorType;
        AffectedDevicesCount = initialCounter;
    }

    public string Name { get; }

    public ErrorType ErrorType { get; }
}
