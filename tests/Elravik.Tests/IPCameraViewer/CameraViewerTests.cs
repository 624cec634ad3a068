using System.Text.Json;
using Elravik.IPCameraViewer.UI;
using Elravik.IPCameraViewer.UI.Models;
using Elravik.IPCameraViewer.UI.ViewModels;
using Elravik.IPCameraViewer.ViewModels;
using Elravik.Ioc;
using Elravik.Onvif.Media;
using Elravik.Onvif.Services.Models;
using Elravik.Tests.WinUI;
using Elravik.WinUI;
using Elravik.WinUI.Interfaces.Services;
using Microsoft.Extensions.DependencyInjection;

namespace Elravik.Tests.IPCameraViewer;

[Collection(nameof(TestNetwork))]
public sealed class CameraViewerTests : IDisposable
{
    private readonly string folder = Path.Combine(Path.GetTempPath(), "elravik-viewer-" + Guid.NewGuid().ToString("N"));

    public void Dispose()
    {
        if (Directory.Exists(folder))
            Directory.Delete(folder, true);
    }

    /// <summary>
    /// The camera viewer's container as App builds it, its settings initialised and seeded as App
    /// does, with only the MRT-bound localisation service replaced.
    /// </summary>
    private ServiceProvider Container()
    {
        var services = AppServices();
        services.AddSingleton<ILocalisationService, TestLocalisationService>();
        var provider = services.BuildServiceProvider();
        var settings = provider.GetRequiredService<ISettingsService>();
        settings.Initialise("app.settings", folder, "2026IPCameraViewer");
        if (!settings.AppSettingExists("CameraList"))
            settings.SetAppSetting("CameraList", new CameraList());
        return provider;
    }

    private static async Task Until(Func<bool> condition)
    {
        for (int i = 0; i < 300 && !condition(); i++)
            await Task.Delay(50);
        Assert.True(condition());
    }

    /// <summary>
    /// The registrations of App.ConfigureServices.
    /// </summary>
    private static ServiceCollection AppServices()
    {
        var services = new ServiceCollection();
        services.Register<WinUIModule>();
        services.Register<IPCamerViewerUIModule>();
        services.AddTransient<ShellViewModel>();
        services.AddTransient<SettingsViewModel>();
        return services;
    }

    [Fact]
    public void AppContainer_ResolvesEveryViewModel()
    {
        using var provider = AppServices().BuildServiceProvider(new ServiceProviderOptions { ValidateOnBuild = true });

        var registered = provider.GetRequiredService<IServiceProviderIsService>();
        foreach (var viewModel in new[] { typeof(AddOnvifCameraViewModel), typeof(AddRTSPCameraViewModel), typeof(CamerasViewModel), typeof(CameraViewModel), typeof(SavedCamerasViewModel), typeof(ShellViewModel), typeof(SettingsViewModel) })
            Assert.True(registered.IsService(viewModel), viewModel.Name);
    }

    [Fact]
    public void CameraList_WithBothKinds_SurvivesTheSettingsFile()
    {
        var onvif = new OnvifCamera { Name = "Porch", Url = "rtsp://a/1", Address = "http://a/onvif/device_service", Username = "admin", Password = "pw", HasPanTilt = true, HasZoom = true, HasPresets = true };
        Container().GetRequiredService<ISettingsService>().SetAppSetting("CameraList",
            new CameraList { Cameras = [new IPCamera { Name = "Gate", Url = "rtsp://b/2" }, onvif] });

        var list = Container().GetRequiredService<ISettingsService>().GetAppSetting<CameraList>("CameraList");

        Assert.Equal(2, list.Cameras.Count);
        Assert.Equal("Gate", Assert.IsType<IPCamera>(list.Cameras[0]).Name);
        Assert.Equal(JsonSerializer.Serialize(onvif), JsonSerializer.Serialize(Assert.IsType<OnvifCamera>(list.Cameras[1])));
    }

    [Fact]
    public void AddRtspCamera_ChecksTheUrl_AndSavesAnIPCamera()
    {
        var provider = Container();
        var vm = provider.GetRequiredService<AddRTSPCameraViewModel>();

        vm.Name = "Gate";
        foreach (string bad in new[] { "http://host/stream", "rtsp:///stream", "not a url", "" })
        {
            vm.Url = bad;
            Assert.False(vm.SaveCmd.CanExecute(null), bad);
        }
        vm.Url = "rtsp://10.0.0.5:554/stream1";
        Assert.True(vm.SaveCmd.CanExecute(null));
        vm.Name = "";
        Assert.False(vm.SaveCmd.CanExecute(null));
        vm.Name = "Gate";

        // Going back afterwards needs the Windows-only root frame, which is not set here.
        Assert.Throws<NullReferenceException>(() => vm.SaveCmd.Execute(null));

        var saved = Container().GetRequiredService<ISettingsService>().GetAppSetting<CameraList>("CameraList");
        var camera = Assert.IsType<IPCamera>(Assert.Single(saved.Cameras));
        Assert.Equal(("Gate", "rtsp://10.0.0.5:554/stream1"), (camera.Name, camera.Url));
    }

    [Fact]
    public async Task AddOnvifCamera_ConnectsAndSaves_AndALaterSearchConnectsWithTheSavedCredentials()
    {
        TestNetwork.RequireTestNamespace();
        await using var camera = TestNetwork.StartCamera(TestNetwork.CameraHost);
        var provider = Container();

        var vm = provider.GetRequiredService<AddOnvifCameraViewModel>();
        vm.SearchCmd.Execute(null);
        await Until(() => !vm.IsSearching && vm.SelectedCamera is not null);
        Assert.True(vm.SelectedCamera.RequiresAuthentication);
        vm.Username = "admin";
        vm.Password = "wrong";
        vm.ConnectCmd.Execute(null);
        await Until(() => !vm.IsConnecting && vm.StatusMessage == "Resources/OnvifStatusConnectError/Text");
        vm.Password = "p@ss word";
        vm.ConnectCmd.Execute(null);
        await Until(() => vm.IsConnected && vm.SelectedMediaProfile is not null && vm.RtspUri is not null);
        Assert.Empty(vm.StatusMessage);
        vm.SaveCmd.Execute(null);

        var saved = Assert.IsType<OnvifCamera>(Assert.Single(provider.GetRequiredService<ISettingsService>().GetAppSetting<CameraList>("CameraList").Cameras));
        Assert.Equal((camera.Name, camera.DeviceServiceUri.ToString(), "admin", "p@ss word"), (saved.Name, saved.Address, saved.Username, saved.Password));
        Assert.Equal($"rtsp://admin:p%40ss%20word@10.231.0.2:{camera.RtspPort}/stream1", saved.Url);
        Assert.True(saved.HasPanTilt && saved.HasZoom && saved.HasPresets);

        // A device that is not connected takes nothing of the connected one with it.
        vm.Cameras.Add(new CameraDevice { DisplayName = "Other", Address = "http://10.231.0.1:1/onvif/device_service" });
        vm.SelectedCamera = vm.Cameras[1];
        Assert.Null(vm.RtspUri);
        vm.SaveCmd.Execute(null);
        Assert.Equal("Resources/OnvifStatusSelectBeforeSaving/Text", vm.StatusMessage);

        var later = Container().GetRequiredService<AddOnvifCameraViewModel>();
        later.SearchCmd.Execute(null);
        await Until(() => later.Cameras.Count == 1 && later.Cameras[0].Connection is not null && later.RtspUri is not null);
        Assert.Equal("Stand-in", later.Cameras[0].Manufacturer);

        // A profile that the camera no longer has: its refusal is shown.
        later.SelectedMediaProfile = new CameraProfile(new MediaProfile { Token = "profile2" });
        later.SelectProfileCmd.Execute(null);
        await Until(() => later.StatusMessage == "Resources/OnvifStatusConnectError/Text");
        Assert.Single(provider.GetRequiredService<ISettingsService>().GetAppSetting<CameraList>("CameraList").Cameras);
    }
}
