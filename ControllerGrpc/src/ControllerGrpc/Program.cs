using System.Runtime.InteropServices;
using ControllerGrpc.grpc;
using NLog;

namespace ControllerGrpc;

/// <summary>
/// Entry point of the controller service: reads its options, starts the two AVDECC controllers and
/// the gRPC server, and stops both on Ctrl+C or SIGTERM.
/// </summary>
public static class Program
{
    private const string _defaultHost = "127.0.0.1";
    private const int _defaultPort = 50051;
    private const string _settingsFolderName = "ControllerGrpc";

    private const string _hostOption = "--host";
    private const string _portOption = "--port";
    private const string _settingsOption = "--settings";

    private const string _hostVariable = "CONTROLLER_SERVICE_HOST";
    private const string _portVariable = "CONTROLLER_SERVICE_PORT";
    private const string _settingsVariable = "CONTROLLER_SERVICE_SETTINGS";

    private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

    /// <summary>
    /// Options: --host, --port and --settings, each followed by its value. An option not given
    /// falls back to its environment variable, then to loopback, port 50051 and the user's
    /// application-data folder. Returns 0 after an orderly stop, 1 when the service cannot start
    /// and 2 for invalid options.
    /// </summary>
    public static int Main(string[] args)
    {
        if (!TryReadOptions(args, out var host, out var port, out var settingsDir, out var error))
        {
            Console.Error.WriteLine(error);
            Console.Error.WriteLine($"Usage: ControllerGrpc [{_hostOption} <host>] [{_portOption} <port>] [{_settingsOption} <folder>]");
            Console.Error.WriteLine($"Environment: {_hostVariable}, {_portVariable}, {_settingsVariable}");
            return 2;
        }

        ConfigureLogging(settingsDir);

        using var stopRequested = new ManualResetEventSlim();
        Console.CancelKeyPress += (_, e) =>
        {
            // Cancel the default termination so the services stop in order below.
            e.Cancel = true;
            stopRequested.Set();
        };
        using var sigterm = PosixSignalRegistration.Create(PosixSignal.SIGTERM, ctx =>
        {
            ctx.Cancel = true;
            stopRequested.Set();
        });

        RunningService running;
        try
        {
            running = RunningService.Start(host, port, settingsDir);
        }
        catch (Exception ex)
        {
            _logger.Fatal(ex, "Controller service cannot start");
            LogManager.Shutdown();
            return 1;
        }

        _logger.Info($"Listening on {host}:{port}, settings in {settingsDir}; Ctrl+C stops");
        stopRequested.Wait();

        _logger.Info("Stopping");
        running.Dispose();
        _logger.Info("Stopped");
        LogManager.Shutdown();
        return 0;
    }

    private static bool TryReadOptions(string[] args, out string host, out int port, out string settingsDir, out string error)
    {
        host = Environment.GetEnvironmentVariable(_hostVariable) ?? _defaultHost;
        var portText = Environment.GetEnvironmentVariable(_portVariable);
        settingsDir = Environment.GetEnvironmentVariable(_settingsVariable)
                      ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), _settingsFolderName);
        port = _defaultPort;
        error = "";

        for (var i = 0; i < args.Length; i++)
        {
            if (i + 1 >= args.Length || args[i] is not (_hostOption or _portOption or _settingsOption))
            {
                error = $"Unknown option or missing value: {args[i]}";
                return false;
            }

            var value = args[++i];
            switch (args[i - 1])
            {
                case _hostOption:
                    host = value;
                    break;
                case _portOption:
                    portText = value;
                    break;
                default:
                    settingsDir = value;
                    break;
            }
        }

        if (portText != null && (!int.TryParse(portText, out port) || port is < 0 or > 65535))
        {
            error = $"Invalid port: {portText}";
            return false;
        }

        return true;
    }

    /// <summary>
    /// Logs to the console and to a daily file in the logs folder of the settings folder.
    /// </summary>
    private static void ConfigureLogging(string settingsDir)
    {
        var logFile = Path.Combine(settingsDir, "logs", "ControllerGrpc_${shortdate}.log");
        LogManager.Setup().LoadConfiguration(builder =>
        {
            builder.ForLogger().FilterMinLevel(LogLevel.Info).WriteToConsole();
            builder.ForLogger().FilterMinLevel(LogLevel.Debug).WriteToFile(logFile);
        });
    }
}
