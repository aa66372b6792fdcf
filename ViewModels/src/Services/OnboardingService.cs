/*
 * Shows the interface-selection dialog at most once per service instance, on the UI thread, and
 * only when the main window has neither a primary nor a secondary interface chosen.
 */
using System.Threading.Tasks;
using Model.NetworkInterfaces;
using ViewModels.DialogsAndWindows;
using ViewModels.Services.Interfaces;
using ViewModels.Services.Interfaces.Dialogs;

namespace ViewModels.Services
{
  public class OnboardingService : IOnboardingService
  {
    private readonly IInterfaceSelectionDialogService _interfaceSelectionDialogService;
    private readonly IDispatcherService _dispatcherService;

    private bool _interfaceSelectionOnboardingHandled;

    public OnboardingService(IInterfaceSelectionDialogService interfaceSelectionDialogService, IDispatcherService dispatcherService)
    {
      _interfaceSelectionDialogService = interfaceSelectionDialogService;
      _dispatcherService = dispatcherService;
    }

    public Task HandleOnboardingForInterfaceSelectionDialog(IMainWindowViewModel mainWindowViewModel)
    {
      return _dispatcherService.RunOnUiThreadAsync(async () =>
      {
        if (!_interfaceSelectionOnboardingHandled)
        {
          // Set before the check and the await, so later or overlapping calls do nothing even when
          // the dialog was never shown.
          _interfaceSelectionOnboardingHandled = true;

          if (IsNullOrEmpty(mainWindowViewModel.PrimaryInterface) && IsNullOrEmpty(mainWindowViewModel.SecondaryInterface))
          {
            await _interfaceSelectionDialogService.ShowDialog();
          }
        }
      });
    }

    private bool IsNullOrEmpty(ObservableNetworkInterface? networkInterface)
    {
      // Null and NotSelected both count as no interface chosen.
      return networkInterface == null || networkInterface.CoreInterface == NetworkInterface.NotSelected;
    }
  }
}
