using System.Net;
using System.Net.Sockets;
using Elravik.Ioc;
using Elravik.Onvif.Services;
using Elravik.Onvif.Services.Interfaces;
using Elravik.Onvif.Soap;
using Microsoft.Extensions.DependencyInjection;

namespace Elravik.Tests.Onvif;

[Collection(nameof(TestNetwork))]
public class OnvifServiceTests
{
    private static IOnvifService Service()
    {
        var services = new ServiceCollection();
        services.Register<OnvifServicesModule>();
        return services.BuildServiceProvider().GetRequiredService<IOnvifService>();
    }

    [Fact]
    public async Task Connect_ReadsDeviceProfilesAndPtz_AndGetRtspUriCarriesTheCredentials()
    {
        await using var camera = TestNetwork.StartCamera();
        var onvif = Service();

        using var connection = await onvif.Connect(camera.DeviceServiceUri.ToString(), "admin", "p@ss word");
        Uri stream = await onvif.GetRtspUri(connection, connection.Profiles[0].Token);

        Assert.Equal("Stand-in", connection.DeviceInformation.Manufacturer);
        Assert.Equal("SN-0001", connection.DeviceInformation.SerialNumber);
        Assert.Equal(camera.Name, connection.OnvifName);
        Assert.Equal(camera.Location, connection.OnvifLocation);
        var profile = Assert.Single(connection.Profiles);
        Assert.Equal((1920, 1080, "H264", 25), (profile.Width, profile.Height, profile.VideoEncoding, profile.FrameRate));
        Assert.True(connection.HasPtz && connection.HasPanTilt && connection.HasZoom && connection.HasPresets);
        Assert.Equal($"rtsp://admin:p%40ss%20word@127.0.0.1:{camera.RtspPort}/stream1", stream.AbsoluteUri);
    }

    [Fact]
    public async Task Connect_WithAWrongPassword_FailsAsNotAuthorized()
    {
        await using var camera = TestNetwork.StartCamera();

        var error = await Assert.ThrowsAsync<SoapFaultException>(() => Service().Connect(camera.DeviceServiceUri.ToString(), "admin", "wrong"));

        Assert.True(error.IsNotAuthorized);
        Assert.Contains("not Authorized", error.Message);
    }

    [Fact]
    public async Task PtzClient_MovesStopsAndKeepsPresets()
    {
        await using var camera = TestNetwork.StartCamera();
        using var connection = await Service().Connect(camera.DeviceServiceUri.ToString(), "admin", "p@ss word");
        var ptz = connection.Camera.Ptz!;
        var offset = connection.Camera.ClockOffset;
        string profile = connection.Profiles[0].Token;

        await ptz.ContinuousMoveAsync(profile, 0.5f, -0.25f, 0, offset);
        Assert.Equal((0.5f, -0.25f, 0f), camera.Velocity);
        await ptz.ContinuousMoveAsync(profile, 0, 0, 1, offset);
        Assert.Equal((0.5f, -0.25f, 1f), camera.Velocity);
        await ptz.StopAsync(profile, true, true, offset);
        Assert.Equal((0f, 0f, 0f), camera.Velocity);

        string? home = await ptz.SetPresetAsync(profile, "Home", presetToken: null, offset);
        await ptz.SetPresetAsync(profile, "Gate", home, offset);
        var presets = await ptz.GetPresetsAsync(profile, offset);
        Assert.Equal("Gate", Assert.Single(presets).DisplayName);
        await ptz.GotoPresetAsync(profile, home!, 1, offset);
        Assert.Equal(home, camera.LastPreset);
        await ptz.RemovePresetAsync(profile, home!, offset);
        Assert.Empty(camera.Presets);
        await Assert.ThrowsAsync<SoapFaultException>(() => ptz.GotoPresetAsync(profile, home!, 1, offset));
    }

    [Fact]
    public async Task SoapClient_ReportsASilentDeviceAsATimeout_NotACancellation()
    {
        var silent = new TcpListener(IPAddress.Loopback, 0);
        silent.Start();
        using var soap = new SoapClient(TimeSpan.FromMilliseconds(300));
        try
        {
            await Assert.ThrowsAsync<TimeoutException>(() => soap.InvokeAsync(
                new Uri($"http://127.0.0.1:{((IPEndPoint)silent.LocalEndpoint).Port}/onvif/device_service"),
                "http://www.onvif.org/ver10/device/wsdl/GetSystemDateAndTime",
                new System.Xml.Linq.XElement(Namespaces.Device + "GetSystemDateAndTime"), null, null));
        }
        finally
        {
            silent.Stop();
        }
    }

    [Fact]
    public async Task Search_FindsTheStandInOnTheTestNetwork_WithItsAuthenticationAnswer()
    {
        TestNetwork.RequireTestNamespace();
        await using var camera = TestNetwork.StartCamera(TestNetwork.CameraHost);

        var devices = await Service().Search();

        var device = Assert.Single(devices);
        Assert.Equal(camera.Name, device.DisplayName);
        Assert.Equal(camera.DeviceServiceUri.ToString(), device.Address);
        Assert.Equal(camera.Hardware, device.Hardware);
        Assert.True(device.RequiresAuthentication);
    }
}
