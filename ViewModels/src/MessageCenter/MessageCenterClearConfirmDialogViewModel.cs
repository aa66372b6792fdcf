/*
 * Backs the confirmation dialog shown before clearing logs: it fills the title, body and both
 * button labels from localized strings, and each button records a true or false Result and closes
 * the dialog through the dialog service.
 */
using CommunityToolkit.Mvvm.Input;
using ViewModels.DialogsAndWindows;
using ViewModels.Services.Interfaces;
using ViewModels.Services.Interfaces.Dialogs;

namespace ViewModels.MessageCenter;

public class MessageCenterClearConfirmDialogViewModel : TorvimexBaseDialogViewModel, IMessageCenterClearConfirmDialogViewModel
{
    private static readonly string _titleStringKey = "MessageCenter_ConfirmClearLogs_Title";
    private static readonly string _contentStringKey = "MessageCenter_ConfirmClearLogs_Content";
    private static readonly string _confirmStringKey = "MessageCenter_ConfirmClearLogs_Confirm";
    private static readonly string _cancelStringKey = "MessageCenter_ConfirmClearLogs_Cancel";

    public MessageCenterClearConfirmDialogViewModel(ITorvimexDialogService torvimexDialogService, ILocalizationService localizationService)
    {
        // Each key is looked up once here, so the texts are not refreshed after the dialog is
        // built.
        Title = localizationService.RetriveLocalizedRawString(_titleStringKey);
        Content = localizationService.RetriveLocalizedRawString(_contentStringKey);
        PrimaryButtonContent = localizationService.RetriveLocalizedRawString(_confirmStringKey);
        CancelButtonContent = localizationService.RetriveLocalizedRawString(_cancelStringKey);
        PrimaryButtonCommand = new RelayCommand(() =>
        {
            // Result is set before CloseDialog is called, so the choice is already stored when the
            // dialog closes.
            Result = true;
            torvimexDialogService.CloseDialog(this);
        });
        CancelButtonCommand = new RelayCommand(() =>
        {
            Result = false;
            torvimexDialogService.CloseDialog(this);
        });
    }
}
