/*
 * Diagram node for a device shown in the talker role.
 */
using Model;

namespace ViewModels.Network.Diagram;

public class DiagramTalker : DiagramEntity
{
    public DiagramTalker(IDevice device, ushort avbInterfaceIndex) : base(device, avbInterfaceIndex) { }
}
