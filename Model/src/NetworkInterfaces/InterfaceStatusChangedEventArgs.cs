/*
 * Event data reporting whether the interface at a given numeric index is online, with both values
 * fixed at construction.
 */
namespace Model.NetworkInterfaces;

public class InterfaceStatusChangedEventArgs : EventArgs
{
    public InterfaceStatusChangedEventArgs(uint interfaceIndex, bool isInterfaceOnline)
    {
        InterfaceIndex = interfaceIndex;
        IsInterfaceOnline = isInterfaceOnline;
    }
    public uint InterfaceIndex { get; }
    public bool IsInterfaceOnline { get; }
}
