/*
 * Page base that passes each navigation callback on to its DataContext when that object implements
 * INavigationAware, always after the base Page handler has run; a null or other DataContext gets
 * nothing.
 */
using Elravik.WinUI.Interfaces;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;

namespace Elravik.WinUI.Controls;

public class View : Page
{
    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        (DataContext as INavigationAware)?.OnNavigatedTo(e);
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        base.OnNavigatedFrom(e);
        (DataContext as INavigationAware)?.OnNavigatedFrom(e);
    }

    protected override void OnNavigatingFrom(NavigatingCancelEventArgs e)
    {
        base.OnNavigatingFrom(e);
        (DataContext as INavigationAware)?.OnNavigatingFrom(e);
    }
}
