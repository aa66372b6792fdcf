/*
 * Dialog shown when a service connection is lost. It offers a button that restarts the app and one
 * that dismisses the dialog. The texts are localized by fixed keys. The button commands are the
 * toolkit-generated RestartCommand and CancelCommand. Neither handler sets Result.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.Input;
using ViewModels.Services.Interfaces;
using ViewModels.Services.Interfaces.Dialogs;

namespace ViewModels.DialogsAndWindows;

public partial class ServiceDisconnectionDialogViewModel : TorvimexBaseDialogViewModel,
    IServiceDisconnectionDialogViewModel, ITorvimexBaseDialogViewModel
{
    private readonly ITorvimexDialogService _torvimexDialogService;
    private readonly IAppLifecycleService _appLifecycleService;
    private readonly ILocalizationService _localizationService;

    public ServiceDisconnectionDialogViewModel(ITorvimexDialogService torvimexDialogService,
        ILocalizationService localizationService,
        IAppLifecycleService appLifecycleService)
    {
        _torvimexDialogService = torvimexDialogService;
        _localizationService = localizationService;
        _appLifecycleService = appLifecycleService;
        Title = _localizationService.RetriveLocalizedRawString("ServiceDisconnectionDialog_Header");
        Content = _localizationService.RetriveLocalizedRawString("ServiceDisconnectionDialog_Content");
        PrimaryButtonContent = _localizationService.RetriveLocalizedRawString("ServiceDisconnectionDialog_RestartAppButton");
        CancelButtonContent = _localizationService.RetriveLocalizedRawString("ServiceDisconnectionDialog_CancelButton");
        // The generated command properties are created on first access, so they can be assigned
        // here in the constructor.
        PrimaryButtonCommand = RestartCommand;
        CancelButtonCommand = CancelCommand;
    }

    [RelayCommand]
    private void Cancel()
    {
        // Cancel only closes the dialog and leaves Result at its default null.
        _torvimexDialogService.CloseDialog();
    }

    [RelayCommand]
    private void Restart()
    {
        // Restart does not close the dialog itself; it hands control to the lifecycle service.
        _appLifecycleService.Restart();
    }
}
