/*
 * Starts the camera viewer. The constructor sets up logging, builds the service container and
 * makes sure a stored camera list exists before any window is made. OnLaunched then takes the
 * settings and application services from the container and keeps them in fields for the closing
 * handler. It waits for the single-instance check, builds the main window with its shell and root
 * frame, applies the saved language and window bounds, and shows the window. Each close, and the
 * window's Closed event on Exit, saves the bounds; unless the application service reports it is
 * exiting, a close is cancelled and the window minimized instead.
 */
#pragma warning disable CS1591

namespace Elravik.IPCameraViewer
{
    using Microsoft.Extensions.DependencyInjection;

    using Elravik.Ioc;
    using Elravik.Ioc.Services;
    using Elravik.WinUI.Interfaces.Services;
    using Elravik.WinUI.Logger;
    using Elravik.WinUI.Models;
    using Elravik.WinUI;
    using Elravik.IPCameraViewer.Views;
    using Elravik.IPCameraViewer.UI;
    using Elravik.IPCameraViewer.UI.Models;
    using Microsoft.UI.Xaml.Media;
    using Microsoft.UI.Xaml;
    using Microsoft.UI.Xaml.Controls;
    using Elravik.IPCameraViewer.ViewModels;
    using Microsoft.UI.Windowing;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Provides application-specific behavior to supplement the default Application class.
    /// When launched, the application displays the main window of the UI.
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Set in OnLaunched and read by OnAppWindowClosing, which is only subscribed after both
        /// fields are assigned.
        /// </summary>
        private ISettingsService settingsService;
        private IApplicationService appService;

        /// <summary>
        /// Initializes the singleton application object. This is the first line of authored code
        /// executed, and as such is the logical equivalent of main() or WinMain().
        /// </summary>
        public App()
        {
            this.InitializeComponent();

            Logging.Initialize("Elravik\\IPCameraViewer\\logs\\logs.db");

            // Must run before any GetService call, since both the constructor and OnLaunched
            // resolve services from IocService.Services.
            IocService.SetServices(ConfigureServices());
            IocService.Services.GetService<ILoggingService>().Initialise("Elravik\\IPCameraViewer\\logs\\log.txt");

            var settingsService = IocService.Services.GetService<ISettingsService>();
            settingsService.Initialise("app.settings", "Elravik\\IPCameraViewer\\", "2026IPCameraViewer");
            // Seeds an empty CameraList only when none is stored, so an existing list is never
            // replaced.
            if (!settingsService.AppSettingExists("CameraList"))
            {
                settingsService.SetAppSetting("CameraList", new CameraList());
            }
        }

        /// <summary>
        /// Invoked when the application is launched normally by the end user.  Other entry points
        /// will be used such as when the application is launched to open a specific file.
        /// </summary>
        /// <param name="args">Details about the launch request and process.</param>
        protected override void OnLaunched(LaunchActivatedEventArgs args)
        {
            settingsService = IocService.Services.GetService<ISettingsService>();
            appService = IocService.Services.GetService<IApplicationService>();

            // Blocks launch until the single-instance task completes, before any window is
            // created.
            appService.SingleInstance().Wait();
            appService.App = Application.Current;

            appService.StartupWindow = new()
            {
                SystemBackdrop = new MicaBackdrop(),
                Content = new ShellView(),
                ExtendsContentIntoTitleBar = true
            };

            appService.SetMinWidthHeight(1140, 500);

            if (appService.StartupWindow.Content is ShellView shell)
            {
                // Looks up the element named rootFrame inside the shell just assigned as content
                // and stores it as the application service's root frame.
                appService.RootFrame = (Frame)shell.FindName("rootFrame");
            }

            var locService = IocService.Services.GetService<ILocalisationService>();

            locService.SetApplicationLanguage(settingsService.GetSettings().Localisation);

            appService.SetIcon("ElravikLogo.ico");

            // Bounds are restored only when both size keys exist. A missing X or Y falls back to
            // 0, and a missing IsMaximized falls back to false. For example, a saved width of 1200
            // and height of 700 with no position gives a 1200 by 700 window at 0,0.
            if (settingsService.AppSettingExists("Window.Width") && settingsService.AppSettingExists("Window.Height"))
            {
                var bounds = new WindowBounds
                {
                    X = settingsService.AppSettingExists("Window.X") ? settingsService.GetAppSetting<int>("Window.X") : 0,
                    Y = settingsService.AppSettingExists("Window.Y") ? settingsService.GetAppSetting<int>("Window.Y") : 0,
                    Width = settingsService.GetAppSetting<int>("Window.Width"),
                    Height = settingsService.GetAppSetting<int>("Window.Height"),
                    IsMaximized = settingsService.AppSettingExists("Window.IsMaximized")
                        ? settingsService.GetAppSetting<bool>("Window.IsMaximized")
                        : false
                };
                appService.ApplyWindowBounds(bounds);
            }

            // Subscribed before Activate, so the handler is in place for every close of the
            // window. Window.Close, which the tray menu's Exit calls, raises only Closed.
            appService.StartupWindow.AppWindow.Closing += OnAppWindowClosing;
            appService.StartupWindow.Closed += (sender, e) => SaveWindowBounds();

            appService.StartupWindow.Activate();
        }

        private void OnAppWindowClosing(AppWindow sender, AppWindowClosingEventArgs args)
        {
            SaveWindowBounds();

            // The bounds are already saved at this point either way. When not exiting, the close
            // is cancelled and the window is minimized, so closing the window alone never ends the
            // app.
            if (!appService.IsExiting)
            {
                args.Cancel = true;
                appService.SetMinimized(true);
            }
        }

        private void SaveWindowBounds()
        {
            var currentBounds = appService.GetWindowBounds();
            if (currentBounds != null)
            {
                settingsService.SetAppSetting("Window.X", currentBounds.X);
                settingsService.SetAppSetting("Window.Y", currentBounds.Y);
                settingsService.SetAppSetting("Window.Width", currentBounds.Width);
                settingsService.SetAppSetting("Window.Height", currentBounds.Height);
                settingsService.SetAppSetting("Window.IsMaximized", currentBounds.IsMaximized);
                // After the five window values are stored, the current settings are passed back to
                // SetSettings.
                settingsService.SetSettings(settingsService.GetSettings());
            }
        }

        /// <summary>
        /// Both modules are registered through Register, and the two view models are added as
        /// transient, so each resolve returns a new instance.
        /// </summary>
        private static ServiceProvider ConfigureServices()
        {
            var services = new ServiceCollection();
            services.Register<WinUIModule>();
            services.Register<IPCamerViewerUIModule>();
            services.AddTransient<ShellViewModel>();
            services.AddTransient<SettingsViewModel>();
            return services.BuildServiceProvider();
        }
    }
}
#pragma warning restore CS1591
