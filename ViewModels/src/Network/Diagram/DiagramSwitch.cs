/*
 * Diagram node for a network switch, known only by its vendor name.
 */
namespace ViewModels.Network.Diagram;

public class DiagramSwitch : DiagramDevice
{
    public DiagramSwitch(string vendor)
    {
        Vendor = vendor;
    }

    public string Vendor { get; }
}
