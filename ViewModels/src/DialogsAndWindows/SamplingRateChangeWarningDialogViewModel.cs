/*
 * Builds a confirm-or-cancel warning about changing the sampling rate. All four texts come from
 * the localization service by fixed resource keys. The confirm button sets Result to true and the
 * cancel button sets it to false, and each then asks the dialog service to close the dialog.
 */
using CommunityToolkit.Mvvm.Input;
using ViewModels.CommonObservables;
using ViewModels.Services.Interfaces;
using ViewModels.Services.Interfaces.Dialogs;

namespace ViewModels.DialogsAndWindows;

public class SamplingRateChangeWarningDialogViewModel : TorvimexBaseDialogViewModel,
    ISamplingRateChangeWarningDialogViewModel, ITorvimexBaseDialogViewModel
{
    private static readonly string _titleStringKey = "DevicesTab_SamplingRateChangeWarning_Title";
    private static readonly string _contentStringKey = "DevicesTab_SamplingRateChangeWarning_Content";
    private static readonly string _confirmStringKey = "ConfirmationDialog_ConfirmButton";
    private static readonly string _cancelStringKey = "ConfirmationDialog_CancelButton";
        
    public SamplingRateChangeWarningDialogViewModel(
        ITorvimexDialogService torvimexDialogService,
        ILocalizationService localizationService)
    {
        Title = localizationService.RetriveLocalizedRawString(_titleStringKey);
        Content = localizationService.RetriveLocalizedRawString(_contentStringKey);
        PrimaryButtonContent = localizationService.RetriveLocalizedRawString(_confirmStringKey);
        CancelButtonContent = localizationService.RetriveLocalizedRawString(_cancelStringKey);
        // Result is assigned before CloseDialog is called, so the value is already set while the
        // dialog is closing.
        PrimaryButtonCommand = new RelayCommand(() =>
        {
            Result = true;
            torvimexDialogService.CloseDialog();
        });
        CancelButtonCommand = new RelayCommand(() =>
        {
            Result = false;
            torvimexDialogService.CloseDialog();
        });
    }
}
