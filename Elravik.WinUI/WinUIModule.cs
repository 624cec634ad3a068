/*
 * Registers the application's shared services as singletons, each created once on first request
 * and then reused. It also replaces any earlier logging providers with Serilog.
 */
using Elravik.Ioc.Interfaces;
using Elravik.WinUI.Interfaces.Providers;
using Elravik.WinUI.Interfaces.Services;
using Elravik.WinUI.ServiceProviders;
using Elravik.WinUI.Services;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Serilog;

namespace Elravik.WinUI;

public class WinUIModule : IModule
{
    //--------------------------------------------------------------------
    public void Register(IServiceCollection services)
    //--------------------------------------------------------------------
    {
        // Services...
        services.AddSingleton<IThemeService, ThemeService>();
        services.AddSingleton<IDialogService, DialogService>();
        services.AddSingleton<ILocalisationService, LocalisationService>();
        services.AddSingleton<IApplicationService, ApplicationService>();
        services.AddSingleton<ILoggingService, LoggingService>();
        services.AddSingleton<ISplashScreenService, SplashScreenService>();
        // If another ISettingsProvider is registered after this one, resolving a single instance
        // returns that later registration.
        services.AddSingleton<ISettingsProvider, SettingsFileProvider>();
        services.AddSingleton<ISettingsService, SettingsService>();
        services.AddSingleton<IDevicesService, DevicesService>();
        services.AddSingleton<IPickersService, PickersService>();
        services.AddLogging(loggingBuilder =>
        {
            // Clearing first removes any providers added earlier, so log output goes only to
            // Serilog.
            loggingBuilder.ClearProviders();
            // With no logger passed, the static Serilog logger is used. dispose: true flushes and
            // disposes it when the container is disposed.
            loggingBuilder.AddSerilog(dispose: true);
        });
    }
}
