using Microsoft.UI.Xaml.Navigation;

namespace Elravik.WinUI.Interfaces
{
    /// <summary>
    /// Navigation callbacks forwarded by View to its DataContext.
    /// </summary>
    public interface INavigationAware
    {
        void OnNavigatedTo(NavigationEventArgs e);

        void OnNavigatedFrom(NavigationEventArgs e);

        void OnNavigatingFrom(NavigatingCancelEventArgs e);

    }
}
