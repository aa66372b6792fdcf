/*
 * Diagram node for a device shown in the listener role.
 */
using Model;

namespace ViewModels.Network.Diagram;

public class DiagramListener : DiagramEntity
{
    public DiagramListener(IDevice device, ushort avbInterfaceIndex) : base(device, avbInterfaceIndex) { }
}
