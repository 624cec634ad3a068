/*
 * Lets a service collection take a whole module: the module is created and adds its own
 * registrations.
 */
namespace Elravik.Ioc;

using Elravik.Ioc.Interfaces;
using Microsoft.Extensions.DependencyInjection;

public static class ModuleExtensions
{
    public static IServiceCollection Register<TModule>(this IServiceCollection services)
        where TModule : IModule, new()
    {
        new TModule().Register(services);
        return services;
    }
}
