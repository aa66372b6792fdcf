/*
 * Sets up an informational dialog for a locked entity. The header, message and single button text
 * are looked up by key in the localization service. The primary button is wired to a command that
 * only asks the dialog service to close the dialog.
 */
using CommunityToolkit.Mvvm.Input;
using ViewModels.Services.Interfaces;
using ViewModels.Services.Interfaces.Dialogs;

namespace ViewModels.DialogsAndWindows
{
    public partial class EntityLockedDialogViewModel : TorvimexBaseDialogViewModel, IEntityLockedDialogViewModel
    {
        private readonly ITorvimexDialogService _torvimexDialogService;

        public EntityLockedDialogViewModel(ITorvimexDialogService torvimexDialogService, ILocalizationService localizationService)
        {
            _torvimexDialogService = torvimexDialogService;

            Title = localizationService.RetriveLocalizedRawString("InfoDialog_Header");
            Content = localizationService.RetriveLocalizedRawString("EntityLockedException_ErrorMessage");
            PrimaryButtonContent = localizationService.RetriveLocalizedRawString("InfoDialog_ConfirmButton");
            // ConfirmInfoDialogCommand is the command generated from ConfirmInfoDialog below.
            PrimaryButtonCommand = ConfirmInfoDialogCommand;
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
