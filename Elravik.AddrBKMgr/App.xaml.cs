using Elravik.AddrBKMgr.ViewModels;
using Elravik.WinUI;
using Elravik.WinUI.Interfaces.Services;
using Elravik.Ioc;
using Elravik.Ioc.Services;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

// To learn more about WinUI, the WinUI project structure,
// and more about our project templates, see: http://aka.ms/winui-project-info.

namespace Elravik.AddrBKMgr;

/// <summary>
/// Provides application-specific behavior to supplement the default Application class.
/// </summary>
public partial class App : Application
{
    /// <summary>
    /// Initializes the singleton application object.  This is the first line of authored code
    /// executed, and as such is the logical equivalent of main() or WinMain().
    /// </summary>
    public App()
    {
        // The container must be set first; the service lookups below and in OnLaunched all resolve
        // through it.
        IocService.SetServices(ConfigureServices());
        this.InitializeComponent();

        IocService.Services.GetService<ILoggingService>().Initialise("Elravik\\AddrBkMgr\\logs\\log.txt");
        // Settings must be initialised here because OnLaunched reads them to choose the language.
        IocService.Services.GetService<ISettingsService>().Initialise("app.settings", "Elravik\\AddrBkMgr\\", "SETTINGS_PASSWORD_PLACEHOLDER");
    }

    public static new App Current => (App)Application.Current;

    /// <summary>
    /// Invoked when the application is launched.
    /// </summary>
    /// <param name="args">Details about the launch request and process.</param>
    protected override void OnLaunched(LaunchActivatedEventArgs args)
    {
        var settingsService = IocService.Services.GetService<ISettingsService>();
        var appService = IocService.Services.GetService<IApplicationService>();

        appService.App = Current;
        appService.StartupWindow = new Window() { SystemBackdrop = new MicaBackdrop(), Content = new Views.ShellView(), ExtendsContentIntoTitleBar = true };
        appService.SetMinWidthHeight(600, 500);

        if (appService.StartupWindow.Content is Views.ShellView rootPage)
        {
            // The name has to match the frame's name in ShellView's XAML. If they differ, FindName
            // returns null and RootFrame stays null.
            appService.RootFrame = (Frame)rootPage.FindName("rootFrame");
        }

        // The saved language is applied before Activate, so the window first shows in that
        // language.
        IocService.Services.GetService<ILocalisationService>().SetApplicationLanguage(settingsService.GetSettings().Localisation);
        appService.StartupWindow.Activate();
    }

    private static ServiceProvider ConfigureServices()
    {
        var services = new ServiceCollection();
        services.Register<WinUIModule>();
        // Transient registration gives every request a new view model instance.
        services.AddTransient<ShellViewModel>();
        services.AddTransient<AddressBookViewModel>();
        services.AddTransient<DataDesignViewModel>();
        services.AddTransient<SettingsViewModel>();
        return services.BuildServiceProvider();
    }
}
