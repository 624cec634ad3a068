/*
 * Registers the camera discovery service as one shared instance in the dependency-injection
 * container.
 */
namespace Elravik.Rtsp.Services;

using Interfaces;
using Elravik.Ioc.Interfaces;
using Microsoft.Extensions.DependencyInjection;
using Services;

public class RtspServicesModule : IModule
{
    public void Register(IServiceCollection services)
    {
        services.AddSingleton<IRtspDiscoveryService, RtspDiscoveryService>();
    }
}
