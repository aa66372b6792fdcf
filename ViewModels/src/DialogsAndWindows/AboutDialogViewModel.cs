/*
 * A view model for a two-page About dialog. The navigation button toggles between the pages, and
 * its label is refreshed through localized strings after every switch. Two license links are
 * opened as documents relative to the executable. Closing is handed to the dialog service. Every
 * user-visible string comes from the localization service, so the constructor must store that
 * service before it builds the button text or the links.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using ViewModels.Services.Interfaces;
using ViewModels.Services.Interfaces.Dialogs;

namespace ViewModels.DialogsAndWindows;

public partial class AboutDialogViewModel : ObservableObject, IAboutDialogViewModel
{
    private readonly IAboutDialogService _aboutDialogService;
    private readonly ILocalizationService _localizationService;
    private readonly IProcessLaunchService _processLaunchService;

    private static readonly string _licensesAndCreditsKey = "AboutDialog_LicensesAndCredits";
    private static readonly string _aboutAppKey = "AboutDialog_AboutApp";
    private static readonly string _appNameKey = "AppName";
    private static readonly string _appLicenseKey = "AboutDialog_AppLicense";
    private static readonly string _thirdPartyLicensesKey = "AboutDialog_ThirdPartyLicenses";

    /// <summary>
    /// Starts at the enum's zero value, since nothing assigns it before the constructor calls
    /// HandleButtonText.
    /// </summary>
    [ObservableProperty]
    private AboutPageState _state;

    [ObservableProperty]
    private string _navigationButtonText;

    public AboutDialogViewModel(
        IAboutDialogService aboutDialogService,
        ILocalizationService localizationService,
        IProcessLaunchService processLaunchService)
    {
        _aboutDialogService = aboutDialogService;
        _localizationService = localizationService;
        _processLaunchService = processLaunchService;
        // The label has to exist before first display, because it is otherwise only refreshed by
        // NextPage.
        HandleButtonText();
        // The entries are relative paths, not URLs, and LinkInvoked resolves them against the
        // executable's location.
        Links = new ObservableCollection<AboutDialogLinkItem>
        {
            new AboutDialogLinkItem(
                _localizationService.RetriveLocalizedRawString(_appLicenseKey),
                Path.Join("docs", "EULA.html")),
            new AboutDialogLinkItem(
                _localizationService.RetriveLocalizedRawString(_thirdPartyLicensesKey),
                Path.Join("docs", "3rdParty.html")),
        };
    }

    public ObservableCollection<AboutDialogLinkItem> Links { get; }

    [RelayCommand]
    private void Close()
    {
        _aboutDialogService.CloseDialog();
    }

    [RelayCommand]
    private void NextPage()
    {
        // Cycles the underlying value through 0 and 1. For example, 1 becomes (1 + 1) % 2 = 0. A
        // third enum member would never be reached this way.
        State = (AboutPageState)(((int)State + 1) % 2);
        HandleButtonText();
    }

    private void HandleButtonText()
    {
        // The label depends on the page being shown. In the Credits state the app-name string is
        // passed into the about-app string. Any value other than the two handled members throws.
        NavigationButtonText = State switch
        {
            AboutPageState.About => _localizationService.RetriveLocalizedRawString(_licensesAndCreditsKey),
            AboutPageState.Credits => _localizationService.ResolveLocalization(
                _aboutAppKey,
                _localizationService.RetriveLocalizedRawString(_appNameKey)),
            _ => throw new ArgumentOutOfRangeException(nameof(State)),
        };
    }

    [RelayCommand]
    private void LinkInvoked(AboutDialogLinkItem invokedItem)
    {
        var uri = invokedItem.Uri;

        // The record's Uri is declared non-nullable, but a null can still arrive at runtime, so it
        // is checked and the click is then ignored.
        if (uri != null)
        {
            _processLaunchService.OpenRelativeToExec(uri);
        }
    }
}

public record AboutDialogLinkItem(string Title, string Uri);
