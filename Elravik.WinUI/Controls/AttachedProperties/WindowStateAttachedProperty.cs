/*
 * Drives "Activated" and "Deactivated" visual states from the startup window's focus. Setting
 * AutoWire to true on a Page hooks its Loaded event once. On load, the handler resolves
 * IApplicationService from the IocService container and subscribes to the startup window's
 * Activated and Closed events, and adds the page to the wired pages. Closed removes both
 * subscriptions and forgets the pages. The state is applied to every wired page, whether it is the
 * window's Content or hosted inside it, for example in a Frame. All handlers are static, so every
 * wired page adds the same handlers to the one window.
 */
using Elravik.Ioc.Services;
using Elravik.WinUI.Interfaces.Services;

using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Elravik.WinUI.Controls.AttachedProperties;

/// <summary>
/// Microsoft.UI.Xaml attached property that enables auto-wiring of the main window's
/// state handlers to a Page the VisualStateManager.
/// When AutoWire is set to true for a Page, the current implementation hooks
/// into lifecycle events of the main window and updates Page visuals to reflect
/// the window state.
/// </summary>
public static class WindowStateAttachedProperty
{
    /// <summary>
    /// The pages whose load has subscribed to the window; each activation change reaches them all.
    /// </summary>
    private static readonly List<Page> WiredPages = [];

    /// <summary>
    /// The auto wire property.
    /// </summary>
    public static readonly DependencyProperty AutoWireProperty =
                            DependencyProperty.RegisterAttached("AutoWire",
                                                                typeof(bool),
                                                                typeof(WindowStateAttachedProperty), new PropertyMetadata(false,
                                                                    OnAutowireSet));

    /// <summary>
    /// Sets the auto wire.
    /// </summary>
    /// <param name="element">The element.</param>
    /// <param name="value">if set to <c>true</c> [value].</param>
    public static void SetAutoWire(UIElement element, bool value) =>
        element.SetValue(AutoWireProperty, value);

    /// <summary>
    /// Gets the auto wire.
    /// </summary>
    /// <param name="element">The element.</param>
    public static bool GetAutoWire(UIElement element) =>
        (bool)element.GetValue(AutoWireProperty);

    /// <summary>
    /// Called when [autowire set].
    /// </summary>
    /// <param name="d">The d.</param>
    /// <param name="e">The e.</param>
    private static void OnAutowireSet(DependencyObject d,
                                    DependencyPropertyChangedEventArgs e)
    {
        // This is a direct cast, so a non-Page target throws InvalidCastException.
        Page page = (Page)d;
        if ((bool)e.NewValue)
        {
            page.Loaded += Page_Loaded;

        }
    }

    /// <summary>
    /// Pages the loaded.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
    private static void Page_Loaded(object sender, RoutedEventArgs e)
    {
        Page page = (Page)sender;
        // The handler removes itself, so window subscriptions happen on the first load only.
        page.Loaded -= Page_Loaded;
        WiredPages.Add(page);
        // The null-forgiving operator hides a missing registration, so an unregistered service
        // fails with NullReferenceException on the next line. StartupWindow must also be set
        // before any wired page loads.
        IApplicationService service = IocService.Services.GetService<IApplicationService>()!;
        service.StartupWindow.Activated += StartupWindow_Activated;
        service.StartupWindow.Closed += StartupWindow_Closed;


    }

    /// <summary>
    /// Startups the window closed.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="args">The <see cref="WindowEventArgs" /> instance containing the event data.</param>
    private static void StartupWindow_Closed(object sender, WindowEventArgs args)
    {
        // Unsubscribing through the service requires StartupWindow to still refer to the window
        // that raised Closed.
        IApplicationService service = IocService.Services.GetService<IApplicationService>()!;
        service.StartupWindow.Activated -= StartupWindow_Activated;
        service.StartupWindow.Closed -= StartupWindow_Closed;
        WiredPages.Clear();
    }

    /// <summary>
    /// Startups the window activated.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="args">The <see cref="WindowActivatedEventArgs" /> instance containing the event data.</param>
    private static void StartupWindow_Activated(object sender,
                                                                WindowActivatedEventArgs args)
    {
        foreach (Page page in WiredPages)
        {
            // Only Deactivated selects "Deactivated"; CodeActivated and PointerActivated both fall
            // through to "Activated".
            if (args.WindowActivationState.Equals(WindowActivationState.Deactivated))
            {
                // GoToState returns false when the page defines no state with this name, so pages
                // without these states are simply unaffected.
                _ = VisualStateManager.GoToState(page, "Deactivated", true);
            }
            else
            {
                _ = VisualStateManager.GoToState(page, "Activated", true);
            }
        }
    }
}
