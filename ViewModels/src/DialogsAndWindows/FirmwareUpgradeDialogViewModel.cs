/*
 * Drives a dialog that writes a firmware byte payload to a device and shows progress, abort and
 * the outcome. Start calls the device's FirmwareUpgrade with a progress callback and a
 * cancellation token, and Abort, Close or closing the window can cancel that token. The callback
 * updates the text, percentage and flags. Aborting is disabled once the device reports Writing,
 * and terminal states leave only closing. IsRunning and the shared pending-operation service
 * decide whether Start may execute. Analytics receive one event when Start is invoked and one when
 * it finishes.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Communication.Exceptions;
using Communication.Interfaces.Controller;
using Model.Analytics;
using Model.Controller;
using ViewModels.CommonObservables;
using ViewModels.Services.Interfaces;
using ViewModels.Services.Interfaces.Dialogs;

namespace ViewModels.DialogsAndWindows
{
    public partial class FirmwareUpgradeDialogViewModel : ObservableObject, IFirmwareUpgradeDialogViewModel
    {
        private readonly IFirmwareUpgradeDialogService _firmwareUpgradeDialogService;
        private readonly ILocalizationService _localizationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly IPendingOperationService _pendingOperationService;
        private readonly IDispatcherService _dispatcherService;

        private readonly byte[] _content;
        private readonly ObservableDevice _device;
        /// <summary>
        /// Exists only while an upgrade runs; Abort and the finally block of Start both dispose and
        /// null it, so the null-conditional calls tolerate either running first.
        /// </summary>
        private CancellationTokenSource? _cancellationTokenSource;

        #region Observable properties
        [ObservableProperty]
        private string _progress;

        [ObservableProperty]
        private int _progressValue;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(CanStart))]
        [NotifyCanExecuteChangedFor(nameof(StartCommand))]
        private bool _isRunning;

        [ObservableProperty]
        private bool _canAbort;

        [ObservableProperty]
        private bool _canOnlyClose;
        #endregion

        /// <summary>
        /// Set by Abort and cleared at each Start, so the finish report can tell an aborted run
        /// from a normal one.
        /// </summary>
        private bool _isAborted;

        public FirmwareUpgradeDialogViewModel(
            ObservableDevice device,
            byte[] content,
            IFirmwareUpgradeDialogService firmwareUpgradeDialogService,
            ILocalizationService localizationService,
            IAnalyticsService analyticsService,
            IPendingOperationService pendingOperationService,
            IDispatcherService dispatcherService)
        {
            _device = device;
            _content = content;
            _firmwareUpgradeDialogService = firmwareUpgradeDialogService;
            _localizationService = localizationService;
            _analyticsService = analyticsService;
            _pendingOperationService = pendingOperationService;
            _dispatcherService = dispatcherService;
            _progress = string.Empty;

            // Whenever the shared service starts or stops processing, CanStart is re-raised and
            // StartCommand re-evaluated, both queued on the UI thread through the dispatcher.
            pendingOperationService.IsProcessingChanged += (s, e) =>
            {
                _dispatcherService.EnqueueOnUiThread(() =>
                {
                    OnPropertyChanged(nameof(CanStart));
                    StartCommand.NotifyCanExecuteChanged();
                });
            };
        }

        public ObservableDevice Device => _device;

        /// <summary>
        /// Start is disabled both while this dialog runs an upgrade and while any operation tracked
        /// by the pending-operation service is processing.
        /// </summary>
        private bool CanStart => !IsRunning && !_pendingOperationService.IsProcessing;

        /// <summary>
        /// Each change of IsRunning sets CanAbort to match it; a Writing state later clears
        /// CanAbort while IsRunning stays true.
        /// </summary>
        partial void OnIsRunningChanged(bool oldValue, bool newValue)
        {
            CanAbort = newValue;
        }

        public void OnClosing(object? sender, CancelEventArgs e)
        {
            // When no upgrade is running nothing is done, so the window closes normally.
            if (IsRunning)
            {
                if (CanAbort)
                {
                    Abort();
                }

                e.Cancel = !CanAbort;
            }
        }

        [RelayCommand]
        private void Close()
        {
            // Abort runs even when no upgrade is in progress, setting the aborted text and flag
            // before the dialog closes.
            Abort();
            _firmwareUpgradeDialogService.CloseDialog();
        }

        [RelayCommand]
        private void Abort()
        {
            Progress = _localizationService.ResolveLocalization("FirmwareUpgrade_Aborted");
            ProgressValue = 0;
            _isAborted = true;
            // Signals the token passed to FirmwareUpgrade; the state updates above happen whether
            // or not a run was active.
            _cancellationTokenSource?.Cancel();
            _cancellationTokenSource?.Dispose();
            _cancellationTokenSource = null;
            IsRunning = false;
        }

        [RelayCommand(CanExecute = nameof(CanStart))]
        private async Task Start(object? args)
        {
            _analyticsService.ReportDeviceFirmwareUpgrade(FirmwareUpgradeAnalyticsEvent.StartInvoked);
            // Keeps the last state reported by the callback so the finally block can pick the
            // analytics event; it stays null if no progress arrived.
            FirmwareUpdateProgressState? state = null;

            try
            {
                IsRunning = true;
                _cancellationTokenSource = new CancellationTokenSource();
                _isAborted = false;

                await _device.FirmwareUpgrade(_content, new Progress<FirmwareUpdateProgressData>(progressData =>
                    {
                        Progress = GetProgressString(progressData);
                        ProgressValue = (int)progressData.Progress;
                        state = progressData.State;
                        // Invalid firmware, a device error and both success states end the run and
                        // leave the dialog able only to close.
                        if (progressData.State is FirmwareUpdateProgressState.ErrorInvalidFirmware
                            or FirmwareUpdateProgressState.DeviceSpecificError
                            or FirmwareUpdateProgressState.Success or FirmwareUpdateProgressState.SuccessRebootAdvised)
                        {
                            IsRunning = false;
                            CanOnlyClose = true;
                        }

                        if (progressData.State is FirmwareUpdateProgressState.Writing)
                        {
                            CanAbort = false;
                        }
                    }),
                    _cancellationTokenSource.Token);
            }
            catch (EntityLockedException)
            {
                Progress = _localizationService.ResolveLocalization("FirmwareUpgrade_EntityLocked");
                IsRunning = false;
            }
            catch (EntityNotDiscoveredException)
            {
                Progress = _localizationService.ResolveLocalization("FirmwareUpgrade_EntityOffline");
                IsRunning = false;
            }
            catch (CommunicationException)
            {
                // Shows the unknown-error text only if the run had not already ended, for instance
                // after Abort set IsRunning to false.
                if (IsRunning)
                {
                    Progress = _localizationService.ResolveLocalization("FirmwareUpgrade_UnknownError");
                    IsRunning = false;
                }
            }
            finally
            {
                // Runs after success, after the caught failures and before any uncaught exception
                // propagates, so the finish event is always reported and the token source
                // released.
                ReportFirmwareUpdateFinished(state);
                _cancellationTokenSource?.Dispose();
                _cancellationTokenSource = null;
            }
        }

        private void ReportFirmwareUpdateFinished(FirmwareUpdateProgressState? state)
        {
            // SuccessRebootAdvised wins, then the aborted flag, otherwise Finished; e.g. an
            // aborted run with no progress gives AbortInvoked, and a plain Success gives Finished.
            var firmwareUpgradeEvent = state == FirmwareUpdateProgressState.SuccessRebootAdvised
                ? FirmwareUpgradeAnalyticsEvent.FinishedWithRebootAdvised
                : _isAborted
                    ? FirmwareUpgradeAnalyticsEvent.AbortInvoked
                    : FirmwareUpgradeAnalyticsEvent.Finished;

            _analyticsService.ReportDeviceFirmwareUpgrade(firmwareUpgradeEvent);
        }

        private string GetProgressString(FirmwareUpdateProgressData progressData)
        {
            return _localizationService.ResolveFirmwareUpdateProgressDataLocalization(progressData);
        }
    }
}
