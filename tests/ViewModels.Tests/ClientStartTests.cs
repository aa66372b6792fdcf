/*
 * Starts a full session, with the service in-process and the client going through the test host.
 * It checks that the client shows the chosen primary interface online and that both test devices
 * appear as talker and listener. It then checks that binding the amplifier's input 0 to the
 * stagebox's output 0 comes back as a connection without error.
 */
using static ViewModels.Tests.Session;

namespace ViewModels.Tests;

public class ClientStartTests
{
    [Fact]
    public async Task Client_start_mirrors_the_service_and_a_bind_comes_back_as_a_connection()
    {
        using var s = new Session();
        Assert.Equal(s.Host.PrimaryId, s.Client.MainWindow.PrimaryInterface?.Id);
        Assert.True(s.Client.MainWindow.IsPrimaryInterfaceOnline);
        var devices = s.Services.ControllerService.GetDevices();
        Assert.Equal(["Amplifier", "Stagebox"], devices.Select(d => d.Name).Order());
        Assert.All(devices, d => Assert.True(d.IsTalker && d.IsListener));

        await s.Services.ControllerService.BindStream(Amplifier, 0, Stagebox, 0);
        Until(() => s.Services.StreamConnectionsService.GetAvailableConnectionsForListener(Amplifier)
            .Any(c => c.TalkerEntityId == Stagebox && c.TalkerStreamIndex == 0 && c.ListenerStreamIndex == 0 && !c.HasConnectionError), "connection");
    }
}
