using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using EndToEnd.Tests;
using Model;
using ViewModels.CommonObservables;
using ViewModels.DialogsAndWindows;
using ViewModels.Services;
using ViewModels.Services.Interfaces;
using ViewModels.Services.Interfaces.Dialogs;
using ViewModels.Settings;
using System.Net.NetworkInformation;
using Nic = System.Net.NetworkInformation.NetworkInterface;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ViewModels.Tests;

/// <summary>
/// The UI host as the tests play it: dispatcher inline (one piece of UI work at a time), dialogs
/// confirmed, the file picker returns <see cref="NextFile"/>, interface selection picks
/// <see cref="PrimaryId"/>, the import dialog applies the automatic matches, the update dialog
/// answers Download; every other call is recorded in <see cref="Calls"/>.
/// </summary>
public sealed class Host : IDispatcherService, ITorvimexDialogService, IFilePickerDialogService, IInterfaceSelectionDialogService,
    IAboutDialogService, IAppUpdateDialogService, IDifferentClockDomainsDialogService, IFirmwareUpgradeDialogService,
    IImportDialogService, IUserFeedbackDialogService, IMessageCenterWindowService, IDebugWindowService, IWindowPositionService,
    IProcessLaunchService, IAppLifecycleService
{
    /// <summary>Client settings go to a temporary folder, set before Model reads it.</summary>
    [ModuleInitializer]
    internal static void UseTemporarySettingsFolder() =>
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Directory.CreateTempSubdirectory("client-settings-").FullName);

    public ConcurrentQueue<string> Calls { get; } = new();
    public ClientStart Client { get; set; } = null!;
    public string? NextFile { get; set; }
    public string PrimaryId { get; set; } = "";

    public ClientHostServices Services => new(this, this, this, this, this, this, this, this, this, this, this, this, this, this, this);

    /// <summary>
    /// Held while "UI thread" work runs: the work runs inline on the calling thread, but never two
    /// at once, as on the one UI thread of a real host.
    /// </summary>
    public static readonly object Ui = new();

    public void EnqueueOnUiThread(Action action) { lock (Ui) action(); }
    public void RunOnUiThread(Action action) { lock (Ui) action(); }
    public Task RunOnUiThreadAsync(Action action) { lock (Ui) action(); return Task.CompletedTask; }
    public Task RunOnUiThreadAsync(Func<Task> action) { lock (Ui) return action(); }

    public Task<object?> ShowDialog(ITorvimexBaseDialogViewModel viewModel) => ShowDialog(viewModel, null);
    public Task<object?> ShowDialog(ITorvimexBaseDialogViewModel viewModel, string? windowTag)
    {
        viewModel.PrimaryButtonCommand?.Execute(null);
        return Record(viewModel.GetType().Name, viewModel.Result);
    }
    public Task<object?> ShowDialog<TViewModel>(string? windowTag = null) where TViewModel : ITorvimexBaseDialogViewModel => Record<object?>(typeof(TViewModel).Name, true);
    public void CloseDialog(ITorvimexBaseDialogViewModel viewModel) => Calls.Enqueue("Close " + viewModel.GetType().Name);

    public Task<Uri?> ShowOpenDialog(DialogFileExtension[] extensions, string? windowTag = null) => Task.FromResult(File());
    public Task<Uri?> ShowOpenDialog(string[] extensions, string? windowTag = null) => Task.FromResult(File());
    public Task<Uri?> ShowSaveDialog(string[] extensions, string? suggestedFileName = null, string? windowTag = null) => Task.FromResult(File());
    private Uri? File() => NextFile == null ? null : new Uri(NextFile);

    /// <summary>
    /// Like a modal dialog, holds its caller until this machine's Ethernet interfaces are listed,
    /// then picks <see cref="PrimaryId"/>, confirms and closes.
    /// </summary>
    Task IInterfaceSelectionDialogService.ShowDialog()
    {
        var interfaces = Client.Services.NetworkInterfaceService;
        var expected = Nic.GetAllNetworkInterfaces().Count(n => n.NetworkInterfaceType == NetworkInterfaceType.Ethernet) + 1;
        SpinWait.SpinUntil(() => interfaces.AvailableInterfaces.Count >= expected, 10000);
        using var vm = new InterfaceSelectionDialogViewModel(interfaces, Client.Services.NetworkStateService, this);
        vm.SelectedPrimaryInterface = vm.Interfaces.First(i => i.Id == PrimaryId);
        vm.ConfirmCommand.Execute(null);
        return Task.CompletedTask;
    }

    async Task IImportDialogService.ShowDialog(Uri file)
    {
        var controller = Client.Services.ControllerService;
        var vm = new ImportDialogViewModel(this, this, controller, this, Client.Analytics, Client.Services.PendingOperationService);
        vm.SetData(await controller.PreloadNetworkState(file.LocalPath));
        await vm.ApplyCommand.ExecuteAsync(null);
    }

    Task IAboutDialogService.ShowDialog() => Record<bool>("About", true);
    Task<AppUpdateDialogResponse?> IAppUpdateDialogService.ShowDialog() => Record<AppUpdateDialogResponse?>("AppUpdate", AppUpdateDialogResponse.Download);
    public bool IgnorePopup { get => false; set { } }
    Task<bool> IDifferentClockDomainsDialogService.ShowDialog() => Record("DifferentClockDomains", true);
    public void Close(bool result) { }
    public Task ShowDialog(ObservableDevice device, byte[] firmware) => Record("FirmwareUpgrade", true);
    Task IUserFeedbackDialogService.ShowDialog() => Record("Feedback", true);
    public void CloseDialog() => Calls.Enqueue("CloseDialog");

    public event EventHandler? WindowClosed { add { } remove { } }
    public void OpenWindow() => Calls.Enqueue("OpenMessageCenterWindow");
    public void CloseWindow() => Calls.Enqueue("CloseMessageCenterWindow");
    public object? GetWindow() => null;
    public void ShowDebugWindow() => Calls.Enqueue("DebugWindow");
    public WindowPositionSettings? GetWindowPosition() => null;
    public void Open(string uri) => Calls.Enqueue("Open " + uri);
    public void OpenRelativeToExec(string relativePath) => Calls.Enqueue("OpenRelative " + relativePath);
    public void Exit() => Calls.Enqueue("Exit");
    public void Restart() => Calls.Enqueue("Restart");

    private Task<T> Record<T>(string call, T result)
    {
        Calls.Enqueue(call);
        return Task.FromResult(result);
    }
}

/// <summary>
/// The real service in-process with the test network loaded, and the client started against it
/// through <see cref="Host"/>, its primary interface chosen in the onboarding dialog.
/// </summary>
public sealed class Session : IDisposable
{
    public const ulong Stagebox = 0x001B92FFFE000001, Amplifier = 0x001B92FFFE000002;

    public ServiceHost Service { get; } = new();
    public Host Host { get; } = new();
    public ClientStart Client { get; }
    public ServicesManager Services => Client.Services;

    /// <summary>Loads <paramref name="network"/> (default: the test network) unless it is "".</summary>
    public Session(string? network = null, string? updateFeedFile = null)
    {
        Host.PrimaryId = Nic.GetAllNetworkInterfaces().First(n => n.OperationalStatus == OperationalStatus.Up
            && n.NetworkInterfaceType == NetworkInterfaceType.Ethernet).Id;
        new AppSettingsFileService().RemoveSettingsFile();
        Client = Host.Client = new ClientStart(Service.Address, Host.Services, updateFeedFile);
        Client.Start();
        Until(() => Services.NetworkStateService.IsPrimaryInterfaceOnline, "primary interface online");
        if (network != "")
        {
            Services.ControllerService.LoadVirtualEntities(network ?? ServiceHost.Data("network.json")).Wait();
            Until(() => Services.ControllerService.GetDevices().Count == 2, "two devices");
        }
        Host.Calls.Clear();
    }

    /// <summary>Polls until the condition holds; fails after ten seconds.</summary>
    public static void Until(Func<bool> condition, string? what = null)
    {
        var deadline = DateTime.UtcNow.AddSeconds(10);
        while (!Satisfied(condition))
        {
            Assert.True(DateTime.UtcNow < deadline, "Timed out waiting" + (what == null ? "" : ": " + what));
            Thread.Sleep(20);
        }
    }

    private static bool Satisfied(Func<bool> condition) { lock (Host.Ui) return condition(); }

    public void Dispose()
    {
        Client.Dispose();
        Service.Dispose();
    }
}
