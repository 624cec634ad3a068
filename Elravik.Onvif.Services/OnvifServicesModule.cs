/*
 * Registers the ONVIF service with the dependency injection container, so every consumer asking
 * for IOnvifService gets one shared OnvifService instance.
 */
namespace Elravik.Onvif.Services
{
    using Elravik.Ioc.Interfaces;
    using Elravik.Onvif.Services.Interfaces;
    using Elravik.Onvif.Services.Services;
    using Microsoft.Extensions.DependencyInjection;

    /// <summary>
    /// IoC module that registers the ONVIF services.
    /// </summary>
    public class OnvifServicesModule : IModule
    {
        public void Register(IServiceCollection services)
        {
            services.AddSingleton<IOnvifService, OnvifService>();
        }
    }
}
