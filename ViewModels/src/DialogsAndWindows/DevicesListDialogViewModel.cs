/*
 * Read-only holder for a device list and a target sampling rate; the non-compliant-devices dialog
 * uses it as its content object.
 */
using System.Collections.Generic;
using ViewModels.CommonObservables;

namespace ViewModels.DialogsAndWindows;

public class DevicesListDialogViewModel(IList<ObservableDevice> notCompliantDevices,
    Model.SamplingRate.Freq targetRate)
{
    public IList<ObservableDevice> Devices { get; } = notCompliantDevices;
    public Model.SamplingRate.Freq TargetRate { get; } = targetRate;
}
