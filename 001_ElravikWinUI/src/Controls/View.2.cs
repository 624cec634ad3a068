using Elravik.WinUI.Interfaces;

using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;

namespace Elravik.WinUI.Controls
{
    /// <summary>
    /// Base page that forwards navigation events to a DataContext implementing INavigationAware; a
    /// DataContext of any other type gets nothing.
    /// </summary>
    public class View
        : Page
    {
        /// <summary>
        /// The base call runs first, so the view model is notified after the page has handled the
        /// event.
        /// </summary>
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            ((this.DataContext as INavigationAware))?.OnNavigatedTo(e);
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);

            ((this.DataContext as INavigationAware))?.OnNavigatedFrom(e);
        }

        protected override void OnNavigatingFrom(NavigatingCancelEventArgs e)
        {
            base.OnNavigatingFrom(e);

            ((this.DataContext as INavigationAware))?.OnNavigatingFrom(e);
        }
    }
}
