/*
 * Carries a device together with the configuration chosen for it, as the argument of a command.
 */
using Model.Controller;
using ViewModels.CommonObservables;

namespace ViewModels.CommandArgs;

public class DeviceConfigurationChangedCommandArgs
{
    public DeviceConfigurationChangedCommandArgs(ObservableDevice device, Configuration configuration)
    {
        Device = device;
        Configuration = configuration;
    }

    public ObservableDevice Device { get; }

    public Configuration Configuration { get; }
}
