/*
 * Builds a confirm-or-cancel dialog whose title and button labels are localized. Its content is
 * not a string but a DevicesListDialogViewModel that pairs the given devices with the target rate.
 * As in the other warning dialog, confirming sets Result to true and cancelling sets it to false
 * before the dialog service closes the dialog.
 */
using System.Collections.Generic;
using CommunityToolkit.Mvvm.Input;
using Model.SamplingRate;
using ViewModels.CommonObservables;
using ViewModels.Services.Interfaces;
using ViewModels.Services.Interfaces.Dialogs;

namespace ViewModels.DialogsAndWindows;

public class SamplingRateNotCompliantDevicesDialogViewModel : TorvimexBaseDialogViewModel,
    ISamplingRateNotCompliantDevicesDialogViewModel, ITorvimexBaseDialogViewModel
{
    private static readonly string _titleStringKey = "DevicesTab_SamplingRateNotCompliantWarning_Title";
    private static readonly string _confirmStringKey = "DevicesTab_SamplingRateNotCompliantWarning_Confirm";
    private static readonly string _cancelStringKey = "DevicesTab_SamplingRateNotCompliantWarning_Cancel";

    public SamplingRateNotCompliantDevicesDialogViewModel(ITorvimexDialogService dialogService,
        ILocalizationService localizationService, IList<ObservableDevice> devices, Freq targetRate)
    {
        Title = localizationService.RetriveLocalizedRawString(_titleStringKey);
        PrimaryButtonContent = localizationService.RetriveLocalizedRawString(_confirmStringKey);
        PrimaryButtonCommand = new RelayCommand(() =>
        {
            Result = true;
            dialogService.CloseDialog();
        });
        CancelButtonContent = localizationService.RetriveLocalizedRawString(_cancelStringKey);
        CancelButtonCommand = new RelayCommand(() =>
        {
            Result = false;
            dialogService.CloseDialog();
        });
        // Content is typed object in the base class, so it can hold this nested view model instead
        // of a localized string.
        Content = new DevicesListDialogViewModel(devices, targetRate);
    }
}
