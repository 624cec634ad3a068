/*
 * Lets a page's DataContext receive that page's Loaded and Unloaded routed events.
 */
using Microsoft.UI.Xaml;

namespace Elravik.WinUI.Interfaces;

public interface IPageAware
{
        void Loaded(RoutedEventArgs e);

        void UnLoaded (RoutedEventArgs e);
}
