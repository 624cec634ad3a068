using Microsoft.UI.Xaml.Navigation;

namespace Elravik.WinUI.Interfaces;

/// <summary>
/// Provides interface for Navigation handling for View Models.
/// </summary>
public interface INavigationAware
{
    /// <summary>
    /// Called when [navigated to].
    /// </summary>
    /// <param name="e">The <see cref="NavigationEventArgs" /> instance containing the event data.</param>
    void OnNavigatedTo(NavigationEventArgs e);

    /// <summary>
    /// Called when [navigated from].
    /// </summary>
    /// <param name="e">The <see cref="NavigationEventArgs" /> instance containing the event data.</param>
    void OnNavigatedFrom(NavigationEventArgs e);

    /// <summary>
    /// Called when [navigating from].
    /// </summary>
    /// <param name="e">The <see cref="NavigatingCancelEventArgs" /> instance containing the event data.</param>
    void OnNavigatingFrom(NavigatingCancelEventArgs e);
}
