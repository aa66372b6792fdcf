/*
 * A view model for the update dialog. The Loaded command downloads release notes for the service's
 * available version and turns the outcome into error, empty or text states for the view. Each
 * action command records an AppUpdateDialogResponse and then closes the dialog. The caller reads
 * Response after closing, and it stays null when the dialog was dismissed with Close.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Model.AutoUpdate;
using ViewModels.Services.Interfaces.Dialogs;

namespace ViewModels.DialogsAndWindows;

public partial class AppUpdateDialogViewModel(
    IAppUpdateDialogService dialogService,
    IUpdateService updateService) : ObservableObject, IAppUpdateDialogViewModel
{
    private readonly IAppUpdateDialogService _dialogService = dialogService;
    private readonly IUpdateService _updateService = updateService;

    /// <summary>
    /// Stays null until one of the three response commands runs.
    /// </summary>
    private AppUpdateDialogResponse? _response;

    /// <summary>
    /// Starts true so the view shows a busy state while Loaded is still awaiting the download.
    /// </summary>
    [ObservableProperty]
    private bool _isBusy = true;

    [ObservableProperty]
    private bool _hasError;

    [ObservableProperty]
    private bool _hasEmptyReleaseNotes;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasReleaseNotes))]
    private string? _releaseNotesText;

    public AppUpdateDialogResponse? Response => _response;

    public bool HasReleaseNotes => !string.IsNullOrEmpty(ReleaseNotesText);

    [RelayCommand]
    private async Task Loaded()
    {
        // A failure comes back as an Exception on the response object rather than being thrown
        // here.
        var releaseNotesResponse = await _updateService.TryDownloadReleaseNotes(
            _updateService.AvailableVersion);

        // An error is checked before emptiness, so a failed download never reports empty notes.
        if (releaseNotesResponse.Exception != null)
        {
            IsBusy = false;
            HasError = true;
            return;
        }

        if (String.IsNullOrEmpty(releaseNotesResponse.ReleaseNotesAsHtml))
        {
            IsBusy = false;
            HasEmptyReleaseNotes = true;
            return;
        }

        // Setting this also raises HasReleaseNotes through the NotifyPropertyChangedFor attribute.
        ReleaseNotesText = releaseNotesResponse.ReleaseNotesAsHtml;
    }

    [RelayCommand]
    private void Close()
    {
        _dialogService.CloseDialog();
    }

    [RelayCommand]
    private void RemindMeLater()
    {
        _response = AppUpdateDialogResponse.RemindMeLater;
        _dialogService.CloseDialog();
    }

    [RelayCommand]
    private void Download()
    {
        _response = AppUpdateDialogResponse.Download;
        _dialogService.CloseDialog();
    }

    [RelayCommand]
    private void SkipVersion()
    {
        _response = AppUpdateDialogResponse.Skip;
        _dialogService.CloseDialog();
    }
}
