/*
 * Carries a device together with the clock source selected for it, as a command argument.
 */
using Model.Controller;
using ViewModels.CommonObservables;

namespace ViewModels.CommandArgs;

public class SelectClockSourceCommandArgs
{
    public SelectClockSourceCommandArgs(ObservableDevice device, ClockSource clockSource)
    {
        Device = device;
        ClockSource = clockSource;
    }

    public ObservableDevice Device { get; }

    public ClockSource ClockSource { get; }
}
