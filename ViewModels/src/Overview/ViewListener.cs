/*
 * Listener device view that refreshes its fields whenever its IDevice raises PropertyChanged.
 */
namespace ViewModels.Overview;
using Model;

public class ViewListener : ViewDevice
{
    public ViewListener(IDevice device) : base(device)
    {
        device.PropertyChanged += Update;
    }
}
