using Elravik.WinUI.Interfaces;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Elravik.WinUI.Controls.AttachedProperties
{
    /// <summary>
    /// Forwards a page's first Loaded and Unloaded events to a DataContext implementing IPageAware.
    /// </summary>
    public class ViewPageHandlerAttachedProperty
    {
        public static readonly DependencyProperty AutoWireProperty = DependencyProperty
            .RegisterAttached("AutoWire", typeof(bool), typeof(ViewPageHandlerAttachedProperty)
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
        /// Only works on a Page, or the cast throws. Setting the property to false does not unhook
        /// handlers already added.
        /// </summary>
        private static void OnAutowireSet(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Page sender = (Page)d;

            if ((bool)e.NewValue)
            {
                sender.Loaded += Page_Loaded;
                sender.Unloaded += Page_Unloaded;
            }
        }

        /// <summary>
        /// Unhooks itself, so UnLoaded is forwarded only once per wiring.
        /// </summary>
        private static void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            Page view = (Page)sender;
            view.Unloaded -= Page_Unloaded;

            ((view.DataContext as IPageAware))?.UnLoaded(e);
        }

        /// <summary>
        /// Unhooks itself, so Loaded is forwarded only once, even if the page is loaded again.
        /// </summary>
        private static void Page_Loaded(object sender, RoutedEventArgs e)
        {
            Page view = (Page)sender;
            view.Loaded -= Page_Loaded;

            ((view.DataContext as IPageAware))?.Loaded(e);
        }
    }
}
