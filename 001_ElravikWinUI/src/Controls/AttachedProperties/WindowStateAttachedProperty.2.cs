using Elravik.WinUI.Interfaces.Services;
using Elravik.Ioc.Services;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Elravik.WinUI.Controls.AttachedProperties
{
    /// <summary>
    /// Switches a page between its "Activated" and "Deactivated" visual states as the startup
    /// window gains or loses focus.
    /// </summary>
    public static class WindowStateAttachedProperty
    {
        public static readonly DependencyProperty AutoWireProperty = DependencyProperty
            .RegisterAttached("AutoWire", typeof(bool), typeof(WindowStateAttachedProperty)
                , new PropertyMetadata(false, new PropertyChangedCallback(OnAutowireSet)));

        public static void SetAutoWire(UIElement element, bool value)
        {
            element.SetValue(AutoWireProperty, value);
        }

        public static bool GetAutoWire(UIElement element)
        {
            return (bool)element.GetValue(AutoWireProperty);
        }

        /// <summary>
        /// Only works on a Page, or the cast throws. Hooking is deferred to Loaded, when the
        /// application service can supply the startup window.
        /// </summary>
        private static void OnAutowireSet(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Page sender = (Page)d;

            if ((bool)e.NewValue)
            {
                sender.Loaded += Page_Loaded;
            }
        }

        /// <summary>
        /// Runs only once per wiring. IApplicationService must be registered, or the non-null
        /// assertion hides a null and the next line throws.
        /// </summary>
        private static void Page_Loaded(object sender, RoutedEventArgs e)
        {
            Page view = (Page)sender;
            view.Loaded -= Page_Loaded;

            IApplicationService applicationService = IocService.Services.GetService<IApplicationService>()!;
            applicationService.StartupWindow.Activated += StartupWindow_Activated;
            applicationService.StartupWindow.Closed += StartupWindow_Closed;
        }

        /// <summary>
        /// Unhooks both window handlers when the window closes, so the static handlers no longer
        /// reference it.
        /// </summary>
        private static void StartupWindow_Closed(object sender, WindowEventArgs args)
        {
            IApplicationService applicationService = IocService.Services.GetService<IApplicationService>()!;
            applicationService.StartupWindow.Activated -= StartupWindow_Activated;
            applicationService.StartupWindow.Closed -= StartupWindow_Closed;
        }

        /// <summary>
        /// Uses the window's Content rather than the page that set the property, so that Content
        /// must be a Page, or the cast throws.
        /// </summary>
        private static void StartupWindow_Activated(object sender, WindowActivatedEventArgs args)
        {
            Window win = (Window)sender;
            Page view = ((Page)win.Content);

            if (args.WindowActivationState == WindowActivationState.Deactivated)
            {
                VisualStateManager.GoToState(view, "Deactivated", true);
            }
            else
            {
                VisualStateManager.GoToState(view, "Activated", true);
            }
        }
    }
}
