/*
 * Event data pairing a replacement network interface with a numeric index, both set once in the
 * constructor and read-only afterwards.
 */
namespace Model.NetworkInterfaces;

public class InterfaceChangedEventArgs : EventArgs
{
    public InterfaceChangedEventArgs(INetworkInterface newInterface, uint index)
    {
        Index = index;
        NewInterface =  newInterface;
    }
    public uint Index { get; }
    public INetworkInterface NewInterface { get; }
}
