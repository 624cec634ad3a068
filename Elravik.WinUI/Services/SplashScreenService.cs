/*
 * Opens a splash window without a title bar that shows caller-built content centred in its
 * display's work area, and returns a session that closes it no sooner than a minimum time. The
 * window is activated off-screen and only moved into view after its content has loaded and drawn
 * one frame. Failures after argument checks are logged, and a session without a window is returned
 * whose close calls do nothing. The session closes the window on the window's own dispatcher
 * thread, after waiting out whatever part of the minimum duration is left.
 */
using System;
using System.IO;
using System.Threading.Tasks;

using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;

using Windows.Graphics;

using Elravik.WinUI.Interfaces.Services;
using Elravik.WinUI.Models;

namespace Elravik.WinUI.Services;

public class SplashScreenService(ILogger<SplashScreenService> loggingService) : ISplashScreenService
{
    public async Task<ISplashScreenSession> ShowAsync(SplashScreenOptions options)
    {
        // Argument errors are thrown before the try, so they are the only exceptions ShowAsync
        // passes to its caller.
        if (options == null)
        {
            throw new ArgumentNullException(nameof(options));
        }
        if (options.ContentFactory == null)
        {
            throw new ArgumentException("ContentFactory is required.", nameof(options));
        }

        try
        {
            Window window = new()
            {
                SystemBackdrop = new MicaBackdrop(),
                ExtendsContentIntoTitleBar = true
            };

            FrameworkElement content;
            try
            {
                // A throwing factory skips the splash: the window is never activated and the
                // returned session has no window.
                content = options.ContentFactory();
            }
            catch (Exception factoryException)
            {
                loggingService.LogError(factoryException, "SplashScreenService:ContentFactory threw, splash will be skipped.");
                return new SplashScreenSession(null, loggingService, options.MinimumDisplayDuration);
            }
            window.Content = content;

            // Only an overlapped presenter has these settings; SetBorderAndTitleBar(true, false)
            // keeps the border but removes the title bar.
            if (window.AppWindow.Presenter is OverlappedPresenter presenter)
            {
                presenter.SetBorderAndTitleBar(true, false);
                presenter.IsResizable = false;
                presenter.IsMaximizable = false;
                presenter.IsMinimizable = false;
                presenter.IsAlwaysOnTop = options.AlwaysOnTop;
            }

            // Keeps the splash out of the taskbar and the Alt+Tab list.
            window.AppWindow.IsShownInSwitchers = false;

            int width = options.Width;
            int height = options.Height;

            DisplayArea displayArea = DisplayArea.GetFromWindowId(window.AppWindow.Id, DisplayAreaFallback.Primary);
            // With no display area found, the work area becomes a rectangle the size of the splash
            // at the origin, which places the splash at (0,0).
            RectInt32 workArea = displayArea != null ? displayArea.WorkArea : new RectInt32(0, 0, width, height);

            // Example: a work area with X=0 and Width=1920, and a splash 600 wide, gives finalX =
            // 0 + (1920-600)/2 = 660. A splash wider than the work area gets 0 from Math.Max, so
            // it lines up with the left edge.
            int finalX = workArea.X + Math.Max(0, (workArea.Width - width) / 2);
            int finalY = workArea.Y + Math.Max(0, (workArea.Height - height) / 2);
            // Starts 64 pixels past the right edge of the work area, for example at X=1984 for a
            // 1920-wide area, so activating the window does not show it before its content is
            // drawn.
            RectInt32 offscreenRect = new(workArea.X + workArea.Width + 64, workArea.Y, width, height);
            window.AppWindow.MoveAndResize(offscreenRect);

            if (!string.IsNullOrEmpty(options.IconPath))
            {
                try
                {
                    // The icon path is relative to the app's base folder. A missing file is
                    // skipped, and a failure to set the icon only logs a warning.
                    string iconPath = Path.Combine(AppContext.BaseDirectory, options.IconPath);
                    if (File.Exists(iconPath))
                    {
                        window.AppWindow.SetIcon(iconPath);
                    }
                }
                catch (Exception iconEx)
                {
                    loggingService.LogWarning(iconEx, "SplashScreenService:SetIcon failed for {IconPath}", options.IconPath);
                }
            }

            window.Activate();

            // Takes about one second at most, because each of its two steps has a 500 ms cap.
            await WaitForFirstRenderAsync(content);

            window.AppWindow.MoveAndResize(new RectInt32(finalX, finalY, width, height));

            // The visible time is recorded after the move, so the minimum duration counts from
            // when the splash actually appears on screen.
            return new SplashScreenSession(window, loggingService, options.MinimumDisplayDuration, DateTime.UtcNow);
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "SplashScreenService:Show Error");
            // The session without a window takes the current time as its start.
            return new SplashScreenSession(null, loggingService, options.MinimumDisplayDuration);
        }
    }

    /// <summary>
    /// Completes once the content has loaded and one frame has rendered, with each step capped at
    /// 500 ms. It returns at once for null content.
    /// </summary>
    private static async Task WaitForFirstRenderAsync(FrameworkElement content)
    {
        if (content == null)
        {
            return;
        }

        // Wait for Loaded with a short cap in case the element is already loaded and won't re-fire.
        TaskCompletionSource<bool> loaded = new(TaskCreationOptions.RunContinuationsAsynchronously);
        // The task sources run continuations asynchronously, so completing one inside an event
        // handler does not resume ShowAsync inside that event.
        if (content.IsLoaded)
        {
            loaded.TrySetResult(true);
        }
        else
        {
            // The handler starts as null so the lambda can refer to itself and detach after the
            // first Loaded event.
            RoutedEventHandler loadedHandler = null;
            loadedHandler = (_, __) =>
            {
                content.Loaded -= loadedHandler;
                loaded.TrySetResult(true);
            };
            content.Loaded += loadedHandler;
        }
        // WhenAny completes with whichever task finishes first, and the result is not inspected,
        // so a timeout carries on exactly as a load would.
        await Task.WhenAny(loaded.Task, Task.Delay(TimeSpan.FromMilliseconds(500)));

        // Then wait one composition pass, also capped, so the content is drawn before the window is moved into view.
        TaskCompletionSource<bool> rendered = new(TaskCreationOptions.RunContinuationsAsynchronously);
        EventHandler<object> renderingHandler = null;
        renderingHandler = (_, __) =>
        {
            // CompositionTarget.Rendering is static and fires every frame, so detaching on the
            // first call stops the handler from running on every later frame.
            CompositionTarget.Rendering -= renderingHandler;
            rendered.TrySetResult(true);
        };
        CompositionTarget.Rendering += renderingHandler;
        await Task.WhenAny(rendered.Task, Task.Delay(TimeSpan.FromMilliseconds(500)));
    }
}

internal sealed class SplashScreenSession : ISplashScreenSession, IDisposable
{
    private readonly Window window;
    /// <summary>
    /// Captured from the window at construction so the close can be sent to its UI thread; it is
    /// null when there is no window.
    /// </summary>
    private readonly DispatcherQueue dispatcher;
    private readonly Microsoft.Extensions.Logging.ILogger loggingService;
    private readonly TimeSpan minimumDisplayDuration;
    /// <summary>
    /// UTC start point for the minimum display time; it defaults to the time of construction.
    /// </summary>
    private readonly DateTime visibleSince;
    /// <summary>
    /// Set by the first close; any later CloseAsync or Dispose call then returns without doing
    /// anything.
    /// </summary>
    private bool closed;

    internal SplashScreenSession(Window window, Microsoft.Extensions.Logging.ILogger loggingService, TimeSpan minimumDisplayDuration, DateTime? visibleSince = null)
    {
        this.window = window;
        this.dispatcher = window?.DispatcherQueue;
        this.loggingService = loggingService;
        this.minimumDisplayDuration = minimumDisplayDuration;
        this.visibleSince = visibleSince ?? DateTime.UtcNow;
    }

    public async Task CloseAsync()
    {
        if (closed)
        {
            return;
        }

        // Example: with a 2 s minimum and a close after 0.5 s, remaining is 1.5 s and the method
        // waits that long. A close after 3 s gives a negative value and no wait.
        TimeSpan elapsed = DateTime.UtcNow - visibleSince;
        TimeSpan remaining = minimumDisplayDuration - elapsed;
        if (remaining > TimeSpan.Zero)
        {
            try
            {
                // The closed flag is only set in CloseInternal, so a second CloseAsync that starts
                // during this wait also waits, then returns early inside CloseInternal.
                await Task.Delay(remaining);
            }
            catch
            {
                // ignore — proceed to close regardless
            }
        }

        CloseInternal();
    }

    /// <summary>
    /// Closes at once, without waiting for the minimum display time.
    /// </summary>
    public void Dispose()
    {
        CloseInternal();
    }

    private void CloseInternal()
    {
        if (closed)
        {
            return;
        }

        // The flag is set before the null check, so a session without a window is also marked
        // closed.
        closed = true;

        if (window == null)
        {
            return;
        }

        try
        {
            // Window.Close must run on the window's UI thread. From any other thread it is queued
            // to the dispatcher, and this method returns before the window is actually closed.
            if (dispatcher != null && !dispatcher.HasThreadAccess)
            {
                dispatcher.TryEnqueue(() =>
                {
                    SafeClose();
                });
            }
            else
            {
                SafeClose();
            }
        }
        catch (Exception ex)
        {
            loggingService?.LogWarning(ex, "SplashScreenSession:Close Error");
        }
    }

    /// <summary>
    /// Close errors are only logged, because this may run from a queued callback where no caller
    /// could catch them.
    /// </summary>
    private void SafeClose()
    {
        try
        {
            window.Close();
        }
        catch (Exception ex)
        {
            loggingService?.LogWarning(ex, "SplashScreenSession:SafeClose Error");
        }
    }
}
