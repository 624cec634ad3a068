using Elravik.Ioc.Interfaces;
using Elravik.WinUI.Interfaces.Providers;
using Elravik.WinUI.Interfaces.Services;
using Elravik.WinUI.ServiceProviders;
using Elravik.WinUI.Services;
using Microsoft.Extensions.DependencyInjection;

namespace Elravik.WinUI;
public class WinUIModule : IModule
{
    /// <summary>
    /// Every shared service is registered as a singleton, so all consumers share one logger, one
    /// settings provider and one application state per container.
    /// </summary>
    public void Register(ref ServiceCollection services)
    {
        services.AddSingleton<IThemeService, ThemeService>();
        services.AddSingleton<IDialogService, DialogService>();
        services.AddSingleton<ILocalisationService, LocalisationService>();
        services.AddSingleton<IApplicationService, ApplicationService>();
        services.AddSingleton<ILoggingService, LoggingService>();
        services.AddSingleton<ISettingsProvider, SettingsFileProvider>();
        services.AddSingleton<ISettingsService, SettingsService>();
    }
}
