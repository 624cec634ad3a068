using Elravik.Ioc;
using Elravik.Ioc.Interfaces;
using Elravik.Ioc.Services;
using Microsoft.Extensions.DependencyInjection;

namespace Elravik.Tests.Ioc;

public class ModuleRegistrationTests
{
    private sealed class ClockModule : IModule
    {
        public void Register(IServiceCollection services) => services.AddSingleton(TimeProvider.System);
    }

    [Fact]
    public void Register_AddsTheModulesServices_AndIocServiceResolvesThem()
    {
        var services = new ServiceCollection();
        services.Register<ClockModule>();

        IocService.SetServices(services.BuildServiceProvider());

        Assert.Same(TimeProvider.System, IocService.Services.GetService<TimeProvider>());
    }
}
