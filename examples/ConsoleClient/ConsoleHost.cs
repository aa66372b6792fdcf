using ViewModels;
using ViewModels.CommonObservables;
using ViewModels.DialogsAndWindows;
using ViewModels.Services.Interfaces;
using ViewModels.Services.Interfaces.Dialogs;
using ViewModels.Settings;

namespace ConsoleClient;

/// <summary>
/// The UI host played on the console: UI work runs inline on the calling thread, one piece at a
/// time; dialogs are confirmed; the file picker returns the file given on the command line; the
/// interface selection picks the given interface (or the first connected one); everything else
/// prints what a window would do.
/// </summary>
public sealed class ConsoleHost : IDispatcherService, ITorvimexDialogService, IFilePickerDialogService, IInterfaceSelectionDialogService,
    IAboutDialogService, IAppUpdateDialogService, IDifferentClockDomainsDialogService, IFirmwareUpgradeDialogService,
    IImportDialogService, IUserFeedbackDialogService, IMessageCenterWindowService, IDebugWindowService, IWindowPositionService,
    IProcessLaunchService, IAppLifecycleService
{
    private readonly object _uiLock = new();
    private readonly string? _file;
    private readonly string? _interfaceId;

    /// <summary>
    /// <paramref name="file"/> is what the file picker returns; <paramref name="interfaceId"/> is
    /// the interface chosen at onboarding (null: the first connected one).
    /// </summary>
    public ConsoleHost(string? file, string? interfaceId)
    {
        _file = file;
        _interfaceId = interfaceId;
    }

    /// <summary>The client whose services the interface selection uses; set after it is created.</summary>
    public ClientStart? Client { get; set; }

    /// <summary>These services as the client start takes them.</summary>
    public ClientHostServices Services => new(this, this, this, this, this, this, this, this, this, this, this, this, this, this, this);

    /// <inheritdoc/>
    public void EnqueueOnUiThread(Action action) => RunOnUiThread(action);

    /// <inheritdoc/>
    public void RunOnUiThread(Action action)
    {
        lock (_uiLock)
        {
            action();
        }
    }

    /// <inheritdoc/>
    public Task RunOnUiThreadAsync(Action action)
    {
        RunOnUiThread(action);
        return Task.CompletedTask;
    }

    /// <inheritdoc/>
    public Task RunOnUiThreadAsync(Func<Task> action)
    {
        lock (_uiLock)
        {
            return action();
        }
    }

    /// <inheritdoc/>
    public Task<object?> ShowDialog(ITorvimexBaseDialogViewModel viewModel) => ShowDialog(viewModel, null);

    /// <summary>Prints the dialog and presses its primary button.</summary>
    public Task<object?> ShowDialog(ITorvimexBaseDialogViewModel viewModel, string? windowTag)
    {
        Console.WriteLine($"[dialog] {viewModel.Title}: {viewModel.Content}");
        viewModel.PrimaryButtonCommand?.Execute(null);
        return Task.FromResult(viewModel.Result);
    }

    /// <inheritdoc/>
    public Task<object?> ShowDialog<TViewModel>(string? windowTag = null) where TViewModel : ITorvimexBaseDialogViewModel
    {
        Console.WriteLine($"[dialog] {typeof(TViewModel).Name}: confirmed");
        return Task.FromResult<object?>(true);
    }

    /// <inheritdoc/>
    public void CloseDialog(ITorvimexBaseDialogViewModel viewModel)
    {
    }

    /// <inheritdoc/>
    public void CloseDialog()
    {
    }

    /// <inheritdoc/>
    public Task<Uri?> ShowOpenDialog(DialogFileExtension[] extensions, string? windowTag = null) => PickFile();

    /// <inheritdoc/>
    public Task<Uri?> ShowOpenDialog(string[] extensions, string? windowTag = null) => PickFile();

    /// <inheritdoc/>
    public Task<Uri?> ShowSaveDialog(string[] extensions, string? suggestedFileName = null, string? windowTag = null) => PickFile();

    /// <summary>
    /// Waits, like a modal dialog, until the service lists the chosen interface, then selects it
    /// as primary and confirms.
    /// </summary>
    Task IInterfaceSelectionDialogService.ShowDialog()
    {
        var interfaces = Client!.Services.NetworkInterfaceService;
        Model.INetworkInterface? Chosen() => interfaces.AvailableInterfaces.FirstOrDefault(i =>
            _interfaceId == null ? i.IsConnected && i.Id != "" : i.Id == _interfaceId);
        SpinWait.SpinUntil(() => Chosen() != null, TimeSpan.FromSeconds(5));
        var chosen = Chosen();
        Console.WriteLine($"[interface selection] primary: {chosen?.Id ?? "none found"}");
        if (chosen != null)
        {
            using var dialog = new InterfaceSelectionDialogViewModel(interfaces, Client.Services.NetworkStateService, this);
            dialog.SelectedPrimaryInterface = dialog.Interfaces.First(i => i.Id == chosen.Id);
            dialog.ConfirmCommand.Execute(null);
        }

        return Task.CompletedTask;
    }

    /// <inheritdoc/>
    Task IImportDialogService.ShowDialog(Uri file) => Print($"[import dialog] {file.LocalPath}");

    /// <inheritdoc/>
    Task IAboutDialogService.ShowDialog() => Print("[about dialog]");

    /// <inheritdoc/>
    Task<AppUpdateDialogResponse?> IAppUpdateDialogService.ShowDialog()
    {
        Console.WriteLine("[update dialog] remind me later");
        return Task.FromResult<AppUpdateDialogResponse?>(AppUpdateDialogResponse.RemindMeLater);
    }

    /// <inheritdoc/>
    public bool IgnorePopup { get; set; }

    /// <inheritdoc/>
    Task<bool> IDifferentClockDomainsDialogService.ShowDialog()
    {
        Console.WriteLine("[dialog] the streams are in different clock domains: confirmed");
        return Task.FromResult(true);
    }

    /// <inheritdoc/>
    public void Close(bool result)
    {
    }

    /// <inheritdoc/>
    public Task ShowDialog(ObservableDevice device, byte[] firmware) => Print($"[firmware upgrade dialog] {device.Name}, {firmware.Length} bytes");

    /// <inheritdoc/>
    Task IUserFeedbackDialogService.ShowDialog() => Print("[feedback dialog]");

    /// <inheritdoc/>
    public event EventHandler? WindowClosed { add { } remove { } }

    /// <inheritdoc/>
    public void OpenWindow() => Console.WriteLine("[message center window] open");

    /// <inheritdoc/>
    public void CloseWindow() => Console.WriteLine("[message center window] close");

    /// <inheritdoc/>
    public object? GetWindow() => null;

    /// <inheritdoc/>
    public void ShowDebugWindow() => Console.WriteLine("[debug window]");

    /// <inheritdoc/>
    public WindowPositionSettings? GetWindowPosition() => null;

    /// <inheritdoc/>
    public void Open(string uri) => Console.WriteLine($"[open] {uri}");

    /// <inheritdoc/>
    public void OpenRelativeToExec(string relativePath) => Console.WriteLine($"[open] {Path.Combine(AppContext.BaseDirectory, relativePath)}");

    /// <inheritdoc/>
    public void Exit() => Console.WriteLine("[exit]");

    /// <inheritdoc/>
    public void Restart() => Console.WriteLine("[restart]");

    private Task<Uri?> PickFile() => Task.FromResult(_file == null ? null : new Uri(Path.GetFullPath(_file)));

    private static Task Print(string text)
    {
        Console.WriteLine(text);
        return Task.CompletedTask;
    }
}
