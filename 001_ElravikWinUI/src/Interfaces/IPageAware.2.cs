using Microsoft.UI.Xaml;

namespace Elravik.WinUI.Interfaces
{
    /// <summary>
    /// Load and unload callbacks forwarded once by ViewPageHandlerAttachedProperty.
    /// </summary>
    public interface IPageAware
    {
        void Loaded(RoutedEventArgs e);

        void UnLoaded(RoutedEventArgs e);
    }
}
