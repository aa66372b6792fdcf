/*
 * Holds the state of a two-button dialog. The ignore checkbox starts from the dialog service's
 * IgnorePopup flag. Either command writes the checkbox back to that flag, then closes the dialog
 * through the service with true for confirm or false for cancel.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using ViewModels.Services.Interfaces.Dialogs;

namespace ViewModels.DialogsAndWindows
{
    public partial class DifferentClockDomainsDialogViewModel : ObservableObject, IDifferentClockDomainsDialogViewModel
    {
        #region Private fields
        private IDifferentClockDomainsDialogService _clockDomainsDialogService;

        [ObservableProperty]
        private bool _isIgnoreChecked;
        #endregion

        public DifferentClockDomainsDialogViewModel(IDifferentClockDomainsDialogService dialogService)
        {
            _clockDomainsDialogService = dialogService;

            #region Initialize ViewModel properties

            // Sets the backing field rather than the generated property, so no change notification
            // is raised during construction.
            _isIgnoreChecked = _clockDomainsDialogService.IgnorePopup;

            #endregion
        }

        #region Relay commands
        [RelayCommand]
        private void Confirm()
        {
            _clockDomainsDialogService.IgnorePopup = IsIgnoreChecked;
            _clockDomainsDialogService.Close(true);
        }
        
        [RelayCommand]
        private void Cancel()
        {
            // Cancelling still saves the checkbox, so the ignore choice is kept whichever button
            // is pressed.
            _clockDomainsDialogService.IgnorePopup = IsIgnoreChecked;
            _clockDomainsDialogService.Close(false);
        }
        #endregion
    }
}
