/*
 * Creates firmware upgrade dialog view models by combining the per-dialog arguments (the dialog
 * service, device and firmware bytes) with the four services the factory received at construction.
 */
using Communication.Interfaces.Controller;
using Model.Analytics;
using Model.Controller;
using ViewModels.CommonObservables;
using ViewModels.Services.Interfaces;
using ViewModels.Services.Interfaces.Dialogs;

namespace ViewModels.DialogsAndWindows
{
    public class FirmwareUpgradeDialogViewModelFactory : IFirmwareUpgradeDialogViewModelFactory
    {
        private readonly ILocalizationService _localizationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly IPendingOperationService _pendingOperationService;
        private readonly IDispatcherService _dispatcherService;

        public FirmwareUpgradeDialogViewModelFactory(
            ILocalizationService localizationService,
            IAnalyticsService analyticsService,
            IPendingOperationService pendingOperationService,
            IDispatcherService dispatcherService)
        {
            _localizationService = localizationService;
            _analyticsService = analyticsService;
            _pendingOperationService = pendingOperationService;
            _dispatcherService = dispatcherService;
        }

        /// <summary>
        /// The caller supplies the dialog service, so one factory can serve several dialogs.
        /// </summary>
        public IFirmwareUpgradeDialogViewModel Create(IFirmwareUpgradeDialogService firmwareUpgradeDialogService,
            ObservableDevice device, byte[] content)
        {
            // Each call returns a new view model, so progress, token and aborted state are not
            // shared between dialogs, while the injected services are the same instances for every
            // one.
            return new FirmwareUpgradeDialogViewModel(device,
                content,
                firmwareUpgradeDialogService,
                _localizationService,
                _analyticsService,
                _pendingOperationService,
                _dispatcherService);
        }
    }
}
