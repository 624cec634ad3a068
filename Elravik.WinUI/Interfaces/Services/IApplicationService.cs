/*
 * Contract for the app-wide host: root frame, startup window, application, dispatcher and a shared
 * property bag. It also covers window operations such as minimum size, icon, taskbar visibility,
 * minimizing, single-instance handling and reading or applying window bounds.
 */
using Elravik.WinUI.Models;

using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Elravik.WinUI.Interfaces.Services;

public interface IApplicationService
{
    bool IsElevated { get; }

    Frame RootFrame { get; set; }
    /// <summary>
    /// WindowStateAttachedProperty subscribes to this window's events, so it must be set before
    /// such a page loads.
    /// </summary>
    Window StartupWindow { get; set; }
    Application App { get; set; }
    DispatcherQueue? AppDispatcher { get; }

    bool IsExiting { get; set; }

    Dictionary<string, object> Properties { get; }

    void SetMinWidthHeight(int width, int height);

    Task SingleInstance();

    public void SetIcon(string iconPath);

    void HideInTaskBarWhenMinimized(bool hide);

    void SetMinimized(bool minimized);

    void StartMinimized();

    void ShowInTaskBar(bool show);

    string GetLaunchedFile();

    WindowBounds GetWindowBounds();

    void ApplyWindowBounds(WindowBounds bounds);
}
