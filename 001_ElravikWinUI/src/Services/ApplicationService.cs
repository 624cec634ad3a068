using Elravik.WinUI.Interfaces.Services;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System;
using System.Security.Principal;

namespace Elravik.WinUI.Services;
public class ApplicationService : IApplicationService
{
    private Window startupWindow;
    private Frame rootFrame;
    private Application app;
    private readonly ILoggingService loggingService;

    /// <summary>
    /// Evaluated on every read against the current process identity; nothing is cached.
    /// </summary>
    public bool IsElevated { get { return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator); } }
    public Frame RootFrame { get => rootFrame; set => rootFrame = value; }
    public Window StartupWindow { get => startupWindow; set => startupWindow = value; }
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
            SetupUnhandledException(ref value);
            app = value;
        }
    }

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

    #region Events
    private void SetupUnhandledException(ref Application app)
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
