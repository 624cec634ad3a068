/*
 * Holds the application's built service provider, so views and attached properties that XAML
 * creates without constructor arguments can resolve their services. SetServices must run before
 * the first read of Services.
 */
namespace Elravik.Ioc.Services;

using Microsoft.Extensions.DependencyInjection;

public static class IocService
{
    /// <summary>
    /// The provider given to SetServices; null until then.
    /// </summary>
    public static IServiceProvider Services { get; private set; } = null!;

    public static void SetServices(ServiceProvider services)
    {
        Services = services;
    }
}
