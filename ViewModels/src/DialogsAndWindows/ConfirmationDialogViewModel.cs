/*
 * A yes/no confirmation dialog. It fills the base dialog's title, content and button labels from
 * localized keys and wires the two buttons to generated commands. Each command stores a boolean
 * Result before asking the dialog service to close, so the caller reads the answer once the dialog
 * is gone.
 */
using CommunityToolkit.Mvvm.Input;
using ViewModels.Services.Interfaces;
using ViewModels.Services.Interfaces.Dialogs;

namespace ViewModels.DialogsAndWindows;

public partial class ConfirmationDialogViewModel : TorvimexBaseDialogViewModel, IConfirmationDialogViewModel
{
    private readonly ITorvimexDialogService _torvimexDialogService;
    private readonly ILocalizationService _localizationService;

    public ConfirmationDialogViewModel
    (
        ITorvimexDialogService torvimexDialogService,
        ILocalizationService localizationService
    )
    {
        _torvimexDialogService = torvimexDialogService;
        _localizationService = localizationService;
        Title = _localizationService.RetriveLocalizedRawString("ConfirmationDialog_Header");
        Content = _localizationService.RetriveLocalizedRawString("ConfirmationDialog_Content");
        PrimaryButtonContent = _localizationService.RetriveLocalizedRawString("ConfirmationDialog_ConfirmButton");
        CancelButtonContent = _localizationService.RetriveLocalizedRawString("ConfirmationDialog_CancelButton");
        // ConfirmDialogCommand and CancelDialogCommand are generated by RelayCommand from the
        // private methods below.
        PrimaryButtonCommand = ConfirmDialogCommand;
        CancelButtonCommand = CancelDialogCommand;
    }

    [RelayCommand]
    private void CancelDialog()
    {
        // Result is set before closing so that it is already in place when the closing caller
        // reads it.
        Result = false;
        _torvimexDialogService.CloseDialog();
    }

    [RelayCommand]
    private void ConfirmDialog()
    {
        Result = true;
        _torvimexDialogService.CloseDialog();
    }
}
