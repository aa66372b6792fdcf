/*
 * Diagram node for a device shown as both talker and listener.
 */
using Model;

namespace ViewModels.Network.Diagram;

public class DiagramTalkerListener : DiagramEntity
{
    public DiagramTalkerListener(IDevice device, ushort avbInterfaceIndex) : base(device, avbInterfaceIndex) { }
}
