/*
 * These tests drive the client's view models against a running service, each inside its own
 * Session that is disposed when the test ends. Commands are run the way the UI would run them. The
 * results are checked in three places: the view models, the service objects under s.Services, and
 * the host, which records its calls in Calls and supplies file paths through NextFile. Changes
 * that arrive asynchronously are checked through Until, which takes a condition and a label.
 */
using Communication.Interfaces.MessageCenter;
using EndToEnd.Tests;
using Model;
using Model.MessageCenter;
using ViewModels.AutoUpdate;
using ViewModels.DialogsAndWindows;
using ViewModels.MessageCenter;
using ViewModels.Overview;
using ViewModels.Services;
using ViewModels.Services.Interfaces;
using static ViewModels.Tests.Session;

namespace ViewModels.Tests;

public class AppTests
{
    /// <summary>
    /// Each call creates a new temporary subdirectory, so paths from different calls never collide;
    /// the file inside it is not created here.
    /// </summary>
    private static string Temp(string name) => Path.Combine(Directory.CreateTempSubdirectory().FullName, name);

    [Fact]
    public async Task Message_center_shows_the_service_logs_saves_them_as_csv_and_clears_them()
    {
        using var s = new Session();
        var section = (MainWindowMessageCenterSectionViewModel)s.Client.MainWindow.MessageCenterSectionViewModel;
        // The test needs exactly two discovery entries before it goes on, because the CSV check
        // below counts the same two.
        Until(() => section.Logs.Count(l => l.BaseMessage?.Type == NotificationType.EntityDiscovered) == 2, "discovery logs");
        Assert.True(section.MessageCounter > 0);

        // The save command writes to the path set in NextFile, and the test reads that same path
        // back afterwards.
        s.Host.NextFile = Temp("logs.csv");
        await section.SaveLogsCommand.ExecuteAsync(null);
        var csv = File.ReadAllLines(s.Host.NextFile);
        // Counting lines that contain the type name checks that each of the two discovery logs
        // became one CSV row.
        Assert.Equal(2, csv.Count(l => l.Contains(nameof(NotificationType.EntityDiscovered))));

        await section.ClearLogsCommand.ExecuteAsync(null);
        Assert.Empty(section.Logs);
    }

    [Fact]
    public void A_cleared_connection_entry_stops_following_the_devices()
    {
        using var s = new Session("");
        var messages = s.Services.MessageCenterService;
        // AddEntry uses Single, so it throws if two such entries are shown at once. The second
        // call works only because ClearMessages removed the first entry from Logs.
        EventLogMessage AddEntry()
        {
            messages.AddMessage(new LogMessage(DateTimeOffset.Now, NotificationType.ConnectionChangeState, NotificationLogLevel.Info)
                { Connection = new StreamConnection(Amplifier, 0, Stagebox, 0, false), AvbInterfaceIndex = 0 });
            return s.Client.MessageCenterDisplay.Logs.Single(l => l.BaseMessage?.Type == NotificationType.ConnectionChangeState);
        }
        var cleared = AddEntry();
        messages.ClearMessages();
        var current = AddEntry();

        // The devices are loaded after both entries exist. Only the entry added after the clear
        // should pick up the talker's name.
        s.Services.ControllerService.LoadVirtualEntities(ServiceHost.Data("network.json")).Wait();
        Until(() => current.Message.Contains("Stagebox"), "talker named in the current entry");
        // The cleared entry keeps the text it had before the devices appeared.
        Assert.DoesNotContain("Stagebox", cleared.Message);
    }

    [Fact]
    public async Task Export_then_import_applies_the_saved_names_and_connections()
    {
        using var s = new Session();
        var controller = s.Services.ControllerService;
        await controller.BindStream(Amplifier, 0, Stagebox, 0);
        Until(() => s.Services.StreamConnectionsService.AvailableConnections.Count == 1, "bound");
        // NextFile is not changed after the export, so the later import reads this same file.
        s.Host.NextFile = Temp("state.json");
        await s.Client.MainWindow.ExportCommand.ExecuteAsync(null);
        Assert.True(File.Exists(s.Host.NextFile));

        await controller.SetDeviceName(Stagebox, "Changed");
        await controller.UnbindStream(Amplifier, 0);
        // The name and the binding are both changed away from the exported state, so the import
        // has something to restore.
        Until(() => controller.GetDevice(Stagebox).Name == "Changed" && s.Services.StreamConnectionsService.AvailableConnections.Count == 0, "changed");

        await s.Client.MainWindow.ImportCommand.ExecuteAsync(null);
        Until(() => controller.GetDevice(Stagebox).Name == "Stagebox", "name applied");
        Until(() => s.Services.StreamConnectionsService.GetAvailableConnectionsForListener(Amplifier).Any(c => c.TalkerEntityId == Stagebox), "connection applied");
    }

    [Fact]
    public void App_settings_are_saved_on_exit_and_read_on_the_next_start()
    {
        using var s = new Session("");
        var overview = s.Client.MainWindow.Tabs.OfType<OverviewMainTabViewModel>().Single();
        overview.ChangeSortingOrderCommand.Execute(null);
        s.Client.MainWindow.DismissTeachingTipCommand.Execute(null);
        // Disposing the client saves the settings. The new ClientStart, built with a fresh Host,
        // has to read them back.
        s.Client.Dispose();

        using var next = new ClientStart(s.Service.Address, new Host().Services);
        // The sorting order was toggled once before the exit, and the new client shows it as
        // descending.
        Assert.False(next.MainWindow.Tabs.OfType<OverviewMainTabViewModel>().Single().SortingAscending);
        Assert.False(next.MainWindow.IsSaveLoadTeachingTipVisible);
    }

    [Fact]
    public async Task About_help_survey_and_teaching_tip_open_through_the_host()
    {
        using var s = new Session("");
        var main = s.Client.MainWindow;
        await main.AboutCommand.ExecuteAsync(null);
        main.HelpCommand.Execute(null);
        main.AcceptSurveyCommand.Execute(null);
        // Calls keeps the order of the host requests: About, then OpenRelative with the user's
        // guide path, then Open with the survey URL.
        Assert.Equal(["About", "OpenRelative " + Path.Join("docs", "UsersGuide", "index.html"), "Open " + SurveySettings.SURVEY_URL], s.Host.Calls);
        Assert.True(s.Client.AppSettings.SurveySettings.IsComplete);

        Assert.True(main.IsSaveLoadTeachingTipVisible);
        // RemindLater only hides the tip: ShowSaveLoadTeachingTip stays true. The dismiss in the
        // settings test, by contrast, keeps the tip hidden on the next start.
        main.RemindLaterTeachingTipCommand.Execute(null);
        Assert.False(main.IsSaveLoadTeachingTipVisible);
        Assert.True(s.Client.AppSettings.TeachingTipsSettings.ShowSaveLoadTeachingTip);
    }

    [Fact]
    public async Task Update_check_finds_a_newer_version_in_the_feed_downloads_it_and_installs_on_exit()
    {
        var feed = Temp("feed.json");
        // The feed names the installer by a bare file name, and the installer file is written into
        // the same directory as the feed.
        File.WriteAllText(feed, """{ "version": "999.0", "installer": "setup.bin" }""");
        File.WriteAllText(Path.Combine(Path.GetDirectoryName(feed)!, "setup.bin"), "installer");
        using var s = new Session("", feed);
        var update = (UpdateSectionViewModel)s.Client.MainWindow.UpdateSectionViewModel;

        await update.CheckForUpdateCommand.ExecuteAsync(null);
        Assert.True(update.IsNewVersionAvailable);
        // UpdateCommand runs twice. The first run downloads the installer and sets
        // IsReadyToInstall; the second asks the host to run AppUpdate and then Exit, in that
        // order.
        await update.UpdateCommand.ExecuteAsync(null);
        Assert.True(update.IsReadyToInstall);
        await update.UpdateCommand.ExecuteAsync(null);
        Assert.Equal(["AppUpdate", "Exit"], s.Host.Calls);
    }

    [Fact]
    public async Task Debug_window_turns_on_the_service_debug_logs()
    {
        using var s = new Session();
        s.Client.MainWindow.DebugCommand.Execute(null);
        Assert.Equal(["DebugWindow"], s.Host.Calls);
        // DebugCommand only asks the host to open a DebugWindow, so the test builds the view model
        // itself. The host fills several of its dependencies.
        var debug = new DebugWindowViewModel(s.Services.ControllerService, s.Host, s.Host, s.Host, s.Services.MessageCenterService,
            s.Client.AppSettings, s.Services.PendingOperationService, s.Host, s.Host, s.Client.MainWindow, s.Client.AppSettings,
            new SurveyService(s.Client.AppSettings, s.Host));
        var section = (MainWindowMessageCenterSectionViewModel)s.Client.MainWindow.MessageCenterSectionViewModel;
        bool DebugLog() => section.Logs.Any(l => l.BaseMessage?.Type == NotificationType.DebugSystemLog);

        // DebugLogsEnabled is set before the command runs, and the identify afterwards is what
        // produces the debug log entry.
        debug.DebugLogsEnabled = true;
        await debug.EnableDebugLogsCommand.ExecuteAsync(null);
        await debug.IdentifyAllCommand.ExecuteAsync(null);
        Until(DebugLog, "debug log of the identify");
    }
}
