/*
 * A host network adapter; IComparable lets lists of adapters be sorted, and PropertyChanged
 * signals updates.
 */
using Model.Controller;


namespace Model;

public interface INetworkInterface : IComparable<INetworkInterface>
{
    string Alias { get; }
    string Description { get; }
    string Id { get; }
    bool IsConnected { get; }
    bool IsEnabled { get; }
    MacAddress MacAddress { get; }
    IReadOnlyList<string> IpAddresses { get; }

    event EventHandler PropertyChanged;
}
