using Elravik.WinUI.Interfaces.Services;
using Elravik.WinUI.Models;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Windowing;
using Microsoft.Windows.AppLifecycle;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System;
using System.Security.Principal;
using Windows.ApplicationModel.Activation;
using Windows.Graphics;

namespace Elravik.WinUI.Services;
public class ApplicationService : IApplicationService
{
    private Window startupWindow;
    private Frame rootFrame;
    private Application app;
    private readonly ILoggingService loggingService;
    private bool hideInTaskBarWhenMinimized;
    // The last position and size while the window was neither minimised nor maximised, and whether
    // it was maximised before any minimise, so the bounds can be read while it sits minimised.
    private WindowBounds normalBounds;
    private bool wasMaximized;

    /// <summary>
    /// Evaluated on every read against the current process identity; nothing is cached.
    /// </summary>
    public bool IsElevated { get { return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator); } }
    public Frame RootFrame { get => rootFrame; set => rootFrame = value; }
    public Window StartupWindow
    {
        get => startupWindow;
        set
        {
            if (startupWindow != null)
            {
                startupWindow.AppWindow.Changed -= AppWindow_Changed;
            }

            startupWindow = value;
            if (startupWindow != null)
            {
                AppDispatcher = startupWindow.DispatcherQueue;
                startupWindow.AppWindow.Changed += AppWindow_Changed;
            }
        }
    }
    public Application App
    {
        get
        {
           return app ;
        }
        set
        {
            // The handler is hooked onto the incoming Application before the field changes,
            // because SetupUnhandledException unhooks it from the previous value of this.app.
            SetupUnhandledException(value);
            app = value;
            // App is set on the UI thread, whose dispatcher this is.
            AppDispatcher ??= DispatcherQueue.GetForCurrentThread();
        }
    }
    public DispatcherQueue? AppDispatcher { get; private set; }
    public bool IsExiting { get; set; }
    public Dictionary<string, object> Properties { get; } = new();

    public ApplicationService(ILoggingService loggingService)
    {
        this.loggingService = loggingService;
    }

    /// <summary>
    /// Sets the applications minimum window Width and height
    /// </summary>
    /// <param name="width"></param>
    /// <param name="height"></param>
    public void SetMinWidthHeight(int width, int height)
    {
        try
        {
            // StartupWindow must be set first and use an OverlappedPresenter; any failure is
            // logged and rethrown.
            var presenter = StartupWindow.AppWindow.Presenter as OverlappedPresenter;
            presenter.PreferredMinimumHeight = height;
            presenter.PreferredMinimumWidth = width;
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "Application Service: Error");
            throw;
        }
    }

    /// <summary>
    /// The first instance registers itself and restores its window whenever another launch is
    /// redirected to it; any later instance hands its activation to the first one and exits. It
    /// never resumes on the UI thread, since the caller blocks that thread until it completes.
    /// </summary>
    public async Task SingleInstance()
    {
        var mainInstance = AppInstance.FindOrRegisterForKey("main");
        if (mainInstance.IsCurrent)
        {
            mainInstance.Activated += MainInstance_Activated;
            return;
        }

        await mainInstance.RedirectActivationToAsync(AppInstance.GetCurrent().GetActivatedEventArgs()).AsTask().ConfigureAwait(false);
        Environment.Exit(0);
    }

    /// <summary>
    /// The icon path is relative to the app's base folder. A missing file is skipped.
    /// </summary>
    public void SetIcon(string iconPath)
    {
        string path = Path.Combine(AppContext.BaseDirectory, iconPath);
        if (File.Exists(path))
        {
            StartupWindow.AppWindow.SetIcon(path);
        }
    }

    public void HideInTaskBarWhenMinimized(bool hide)
    {
        hideInTaskBarWhenMinimized = hide;
        UpdateTaskBar();
    }

    public void SetMinimized(bool minimized)
    {
        if (StartupWindow.AppWindow.Presenter is not OverlappedPresenter presenter)
        {
            return;
        }

        if (minimized)
        {
            presenter.Minimize();
            return;
        }

        // Restoring from minimised returns the window to maximised when it was maximised before.
        if (presenter.State == OverlappedPresenterState.Minimized)
        {
            presenter.Restore();
        }

        StartupWindow.AppWindow.Show();
        StartupWindow.Activate();
    }

    public void StartMinimized()
    {
        SetMinimized(true);
    }

    public void ShowInTaskBar(bool show)
    {
        StartupWindow.AppWindow.IsShownInSwitchers = show;
    }

    /// <summary>
    /// The file the app was activated with, else the first command-line argument, else null.
    /// </summary>
    public string GetLaunchedFile()
    {
        var activation = AppInstance.GetCurrent().GetActivatedEventArgs();
        if (activation.Kind == ExtendedActivationKind.File && activation.Data is IFileActivatedEventArgs fileArgs && fileArgs.Files.Count > 0)
        {
            return fileArgs.Files[0].Path;
        }

        string[] commandLine = Environment.GetCommandLineArgs();
        return commandLine.Length > 1 ? commandLine[1] : null;
    }

    /// <summary>
    /// The position and size the window has when not minimised, and whether it is maximised; null
    /// before a startup window exists.
    /// </summary>
    public WindowBounds GetWindowBounds()
    {
        if (StartupWindow?.AppWindow.Presenter is not OverlappedPresenter)
        {
            return null;
        }

        RecordBounds(StartupWindow.AppWindow);
        return normalBounds == null ? null : new WindowBounds
        {
            X = normalBounds.X,
            Y = normalBounds.Y,
            Width = normalBounds.Width,
            Height = normalBounds.Height,
            IsMaximized = wasMaximized
        };
    }

    /// <summary>
    /// Moves and sizes the window, kept inside the work area of the nearest display so a position
    /// saved on a display that is gone stays visible, then maximises it when the bounds say so.
    /// </summary>
    public void ApplyWindowBounds(WindowBounds bounds)
    {
        var rect = new RectInt32(bounds.X, bounds.Y, bounds.Width, bounds.Height);
        var workArea = DisplayArea.GetFromRect(rect, DisplayAreaFallback.Nearest).WorkArea;
        rect.Width = Math.Min(rect.Width, workArea.Width);
        rect.Height = Math.Min(rect.Height, workArea.Height);
        rect.X = Math.Clamp(rect.X, workArea.X, workArea.X + workArea.Width - rect.Width);
        rect.Y = Math.Clamp(rect.Y, workArea.Y, workArea.Y + workArea.Height - rect.Height);
        StartupWindow.AppWindow.MoveAndResize(rect);

        if (bounds.IsMaximized && StartupWindow.AppWindow.Presenter is OverlappedPresenter presenter)
        {
            presenter.Maximize();
        }
    }

    private void RecordBounds(AppWindow appWindow)
    {
        var state = ((OverlappedPresenter)appWindow.Presenter).State;
        if (state == OverlappedPresenterState.Restored)
        {
            normalBounds = new WindowBounds { X = appWindow.Position.X, Y = appWindow.Position.Y, Width = appWindow.Size.Width, Height = appWindow.Size.Height };
        }

        if (state != OverlappedPresenterState.Minimized)
        {
            wasMaximized = state == OverlappedPresenterState.Maximized;
        }
    }

    private void UpdateTaskBar()
    {
        if (StartupWindow?.AppWindow.Presenter is OverlappedPresenter presenter)
        {
            StartupWindow.AppWindow.IsShownInSwitchers = !(hideInTaskBarWhenMinimized && presenter.State == OverlappedPresenterState.Minimized);
        }
    }

    #region Events
    private void AppWindow_Changed(AppWindow sender, AppWindowChangedEventArgs args)
    {
        if (sender.Presenter is OverlappedPresenter)
        {
            RecordBounds(sender);
            if (hideInTaskBarWhenMinimized)
            {
                UpdateTaskBar();
            }
        }
    }

    /// <summary>
    /// Another launch was redirected here: the window is brought back on the UI thread.
    /// </summary>
    private void MainInstance_Activated(object sender, AppActivationArguments e)
    {
        AppDispatcher?.TryEnqueue(() => SetMinimized(false));
    }

    private void SetupUnhandledException(Application app)
    {
        if (this.app != null)
        {
            this.app.UnhandledException -= App_UnhandledException;
        }

        app.UnhandledException += App_UnhandledException;
    }

    /// <summary>
    /// The global Unhandled Exception Handler, use this to log the error
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void App_UnhandledException(object sender, Microsoft.UI.Xaml.UnhandledExceptionEventArgs e)
    {
        // Only logs; e.Handled is left unchanged, so the runtime's default handling still applies.
        loggingService.LogError(e.Exception, "Application:Unhandled Error");
    }
    #endregion

}
