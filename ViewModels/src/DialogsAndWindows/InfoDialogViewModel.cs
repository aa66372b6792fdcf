/*
 * View model for an informational dialog with a single button. The constructor fills the title,
 * body and button text from localized resources. That button runs a command that asks the dialog
 * service to close the dialog.
 */
using CommunityToolkit.Mvvm.Input;
using ViewModels.Services.Interfaces;
using ViewModels.Services.Interfaces.Dialogs;

namespace ViewModels.DialogsAndWindows;

public partial class InfoDialogViewModel : TorvimexBaseDialogViewModel, IInfoDialogViewModel
{
    private readonly ITorvimexDialogService _torvimexDialogService;
    private readonly ILocalizationService _localizationService;

    public InfoDialogViewModel(ITorvimexDialogService torvimexDialogService, ILocalizationService localizationService)
    {
        _torvimexDialogService = torvimexDialogService;
        _localizationService = localizationService;
        Title = _localizationService.RetriveLocalizedRawString("InfoDialog_Header");
        Content = _localizationService.RetriveLocalizedRawString("InfoDialog_Content");
        CancelButtonContent = _localizationService.RetriveLocalizedRawString("InfoDialog_ConfirmButton");
        // The cancel slot is the dialog's only button, so wiring it to the confirm command makes
        // it close the dialog through the service.
        CancelButtonCommand = ConfirmInfoDialogCommand;
    }

    [RelayCommand]
    private void ConfirmInfoDialog()
    {
        _torvimexDialogService.CloseDialog();
    }
}
