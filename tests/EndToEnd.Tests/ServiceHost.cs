using System.Net;
using System.Net.Sockets;
using ControllerGrpc;

namespace EndToEnd.Tests;

/// <summary>
/// The controller service as its program starts it, on 127.0.0.1, a free port and a settings
/// folder of its own.
/// </summary>
public sealed class ServiceHost : IDisposable
{
    public string SettingsDir { get; } = Directory.CreateTempSubdirectory("controller-service-").FullName;
    public int Port { get; }
    public string Address => $"http://127.0.0.1:{Port}";
    public RunningService Running { get; }

    public ServiceHost()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        Port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        Running = RunningService.Start("127.0.0.1", Port, SettingsDir);
    }

    /// <summary>
    /// Path of a file of the test data folder.
    /// </summary>
    public static string Data(string name) => Path.Combine(AppContext.BaseDirectory, "data", name);

    public void Dispose()
    {
        Running.Dispose();
        Directory.Delete(SettingsDir, true);
    }
}
