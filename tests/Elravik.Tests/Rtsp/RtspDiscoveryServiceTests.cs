using Elravik.Ioc;
using Elravik.Rtsp.Services;
using Elravik.Rtsp.Services.Interfaces;
using Microsoft.Extensions.DependencyInjection;

namespace Elravik.Tests.Rtsp;

[Collection(nameof(TestNetwork))]
public class RtspDiscoveryServiceTests
{
    private static IRtspDiscoveryService Service()
    {
        var services = new ServiceCollection();
        services.Register<RtspServicesModule>();
        return services.BuildServiceProvider().GetRequiredService<IRtspDiscoveryService>();
    }

    [Fact]
    public async Task Probe_ReportsServerMethodsAndAuthentication()
    {
        await using var camera = TestNetwork.StartCamera();

        var found = await Service().Probe("127.0.0.1", camera.RtspPort);

        Assert.NotNull(found);
        Assert.Equal(camera.Name, found.DisplayName);
        Assert.Equal($"rtsp://127.0.0.1:{camera.RtspPort}/", found.RtspUrl);
        Assert.Contains("DESCRIBE", found.Methods);
        Assert.Equal(401, found.StatusCode);
        Assert.True(found.RequiresAuthentication);
        Assert.Equal("Direct", found.Source);
    }

    [Fact]
    public async Task Probe_OfAnOpenCamera_NeedsNoAuthentication_AndOfAClosedPort_GivesNull()
    {
        await using var camera = TestNetwork.StartCamera(username: null, password: null);

        var open = await Service().Probe("127.0.0.1", camera.RtspPort);
        var closed = await Service().Probe("127.0.0.1", TestNetwork.FreePort());

        Assert.False(open!.RequiresAuthentication);
        Assert.Equal(200, open.StatusCode);
        Assert.Null(closed);
    }

    [Fact]
    public async Task Search_FindsTheStandInOnItsTestNetworkAddress()
    {
        TestNetwork.RequireTestNamespace();
        await using var camera = TestNetwork.StartCamera(TestNetwork.CameraHost, RtspScanner.DefaultPort);

        var cameras = await Service().Search();

        var found = Assert.Single(cameras);
        Assert.Equal("10.231.0.2", found.Address);
        Assert.Equal(RtspScanner.DefaultPort, found.Port);
        Assert.Equal("Scan", found.Source);
        Assert.True(found.RequiresAuthentication);
    }
}
