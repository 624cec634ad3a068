/*
 * Adds each screen's view model to the service collection as a transient service, then registers
 * the ONVIF and RTSP service modules from inside this module's own Register call.
 */
namespace Elravik.IPCameraViewer.UI;

using Elravik.IPCameraViewer.UI.ViewModels;
using Elravik.Onvif.Services;
using Elravik.Rtsp.Services;
using Elravik.Ioc;
using Elravik.Ioc.Interfaces;
using Microsoft.Extensions.DependencyInjection;

/// <summary>
/// IP Camera Viewer module
/// </summary>
public class IPCamerViewerUIModule : IModule
{
    /// <inheritdoc/>
    public void Register(IServiceCollection services)
    {
        // Transient means every resolve creates a new instance, so view models never share state
        // between screens.
        services.AddTransient<AddOnvifCameraViewModel>();
        services.AddTransient<AddRTSPCameraViewModel>();
        services.AddTransient<CamerasViewModel>();
        services.AddTransient<CameraViewModel>();
        services.AddTransient<SavedCamerasViewModel>();

        services.Register<OnvifServicesModule>();
        services.Register<RtspServicesModule>();
    }
}
