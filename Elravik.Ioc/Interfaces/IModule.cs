/*
 * A group of registrations that a part of the application adds to the service collection in one
 * call, so an application builds its container from whole modules.
 */
namespace Elravik.Ioc.Interfaces;

using Microsoft.Extensions.DependencyInjection;

public interface IModule
{
    /// <summary>
    /// Adds this module's services to the collection.
    /// </summary>
    void Register(IServiceCollection services);
}
