/*
 * Builds a fixed-text error dialog for a caught exception; its only button is the cancel button
 * labelled Ok, which closes the dialog through the dialog service.
 */
using System;
using CommunityToolkit.Mvvm.Input;
using ViewModels.Services.Interfaces.Dialogs;

namespace ViewModels.DialogsAndWindows
{
    public partial class ExceptionDialogViewModel : TorvimexBaseDialogViewModel, IInfoDialogViewModel
    {
        private readonly ITorvimexDialogService _torvimexDialogService;

        public ExceptionDialogViewModel(Exception ex, ITorvimexDialogService torvimexDialogService, bool forceDetails = false)
        {
            _torvimexDialogService = torvimexDialogService;
            var content = "Please try again later.";
            // The exception message is appended only when forceDetails is true; by default the
            // content stays the single retry sentence.
            if (forceDetails)
            {
                content += "\n\nDetails: " + ex.Message;
            }

            Title = "Operation failed";
            Content = content;
            CancelButtonContent = "Ok";
            CancelButtonCommand = ConfirmInfoDialogCommand;
        }

        #region Relay Commands
        [RelayCommand]
        private void ConfirmInfoDialog()
        {
            _torvimexDialogService.CloseDialog();
        }
        #endregion
    }
}
