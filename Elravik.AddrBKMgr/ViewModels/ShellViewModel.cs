/*
 * Runs the app's navigation shell. Loaded applies the saved theme and fills MenuItems with items
 * whose Tag is a page type, and four commands receive NavigationView and Frame event arguments.
 * OnNavigateTo navigates the root frame to the selected item's type. If the frame reports the
 * navigation stopped, the previous item is reselected. After each completed navigation,
 * OnNavigated records the selection, aligns the menu with the page actually shown, and refreshes
 * IsGoBackEnabled.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;

using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

using Elravik.AddrBKMgr.Views;
using Elravik.WinUI.Interfaces;
using Elravik.WinUI.Interfaces.Services;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;

namespace Elravik.AddrBKMgr.ViewModels;

public class ShellViewModel : ObservableObject, IPageAware
{
    private bool isGoBackEnabled;
    private NavigationViewItem selectedMenuItem;
    private ObservableCollection<NavigationViewItem> menuItems;
    /// <summary>
    /// Captured in OnNavigated and used by EnsureMenuItemSelected to restore the selection. It
    /// stays null until a first navigation has completed.
    /// </summary>
    private NavigationViewItem previousSelectedMenuItem;
    /// <summary>
    /// Filled only when settings is selected through the menu, because the settings entry belongs
    /// to the NavigationView and never appears in MenuItems.
    /// </summary>
    private NavigationViewItem settingsMenuItem;
    /// <summary>
    /// Set by NavigationStoppedCmd when a navigation is stopped; OnNavigateTo reads it right after
    /// Navigate returns and clears it on the next selection change that has a container.
    /// </summary>
    private bool navigationCancelled;
    private readonly ISettingsService settingsService;
    private readonly IThemeService themeService;
    private readonly ILoggingService loggingService;
    private readonly ILocalisationService localisationService;
    private readonly IApplicationService applicationService;

    #region constructor

    /// <summary>
    /// MenuItems starts empty and is filled only in Loaded, so bound views see no menu entries
    /// before then.
    /// </summary>
    public ShellViewModel(
        ISettingsService settingsService, 
        IThemeService themeService,
        ILoggingService loggingService,
        ILocalisationService localisationService,
        IApplicationService applicationService)
    {
        this.settingsService = settingsService;
        this.themeService = themeService;
        this.loggingService = loggingService;
        this.localisationService = localisationService;
        this.applicationService = applicationService;

        NavigationGoBackCmd = new RelayCommand(OnNavigationGoBack);
        NavigateToCmd = new RelayCommand<NavigationViewSelectionChangedEventArgs>(OnNavigateTo);
        NavigatedCmd = new RelayCommand<NavigationEventArgs>(OnNavigated);
        NavigationStoppedCmd = new RelayCommand<NavigationEventArgs>(OnNavigationStopped);
        MenuItems = [];
    }

    #endregion

    #region Commands

    public ICommand NavigationGoBackCmd { get; }
    public ICommand NavigateToCmd { get; }
    public ICommand NavigatedCmd { get; }
    public ICommand NavigationStoppedCmd { get; }

    #endregion

    #region Properties

    public bool IsGoBackEnabled
    {
        get => isGoBackEnabled;
        set => SetProperty(ref isGoBackEnabled, value);
    }

    public NavigationViewItem SelectedMenuItem
    {
        get => selectedMenuItem;
        set => SetProperty(ref selectedMenuItem, value);
    }

    public ObservableCollection<NavigationViewItem> MenuItems
    {
        get => menuItems;
        set => SetProperty(ref menuItems, value);
    }

    #endregion

    #region Methods

    /// <summary>
    ///     Applies the theme and builds the navigation menu
    /// </summary>
    /// <param name="e">Event Args</param>
    public void Loaded(RoutedEventArgs e)
    {
        try
        {
            // The theme is applied before the menu is built. Any failure in settings or theme is
            // logged and rethrown, so no items are added.
            themeService.SetTheme(settingsService.GetSettings().Theme);

            MenuItems.Add(new NavigationViewItem
            {
                Content = "DMR Users Address Book",
                Icon = new FontIcon { Glyph = "\uE716" },
                Tag = typeof(AddressBookView),
                IsEnabled = true
            });

            MenuItems.Add(new NavigationViewItem
            {
                Content = "Data Designer",
                Icon = new FontIcon { Glyph = "\uEB3C" },
                Tag = typeof(DataDesignView),
                IsEnabled = true
            });

            // Selects the first item added, the address book page, or null if the list were empty.
            SelectedMenuItem = MenuItems.FirstOrDefault();
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "RootNavigationViewModel:Loaded Error");
            throw;
        }
    }

    /// <summary>
    ///     Handles the unloaded event
    /// </summary>
    /// <param name="e">Event Args</param>
    public void UnLoaded(RoutedEventArgs e)
    {
    }

    /// <summary>
    /// Called at the end of OnNavigated, so the back button always reflects the frame's back stack
    /// after each navigation.
    /// </summary>
    private void ValidateNavigationCanGoBack()
    {
        try
        {
            if (applicationService.RootFrame.CanGoBack)
            {
                IsGoBackEnabled = true;
            }
            else
            {
                IsGoBackEnabled = false;
            }
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "RootNavigationViewModel:ValidateNavigationCanGoBack Error");
            throw;
        }
    }

    /// <summary>
    /// Because this is async void, an exception rethrown after the await cannot be caught by
    /// whatever invoked the command.
    /// </summary>
    private async void OnNavigationGoBack()
    {
        try
        {
            // When the page's view model implements INavigationValidation, the frame is not moved
            // here at all; leaving or staying is decided by its OnCanCancel.
            if ((applicationService.RootFrame.Content as Page).DataContext is INavigationValidation navigationValidation)
            {
                await navigationValidation.OnCanCancel();
            }
            else
            {
                if (applicationService.RootFrame.CanGoBack)
                {
                    applicationService.RootFrame.GoBack();
                }
            }
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "RootNavigationViewModel:OnNavigationGoBack Error");
            throw;
        }
    }

    private void OnNavigateTo(NavigationViewSelectionChangedEventArgs args)
    {
        try
        {
            // This selection change came from restoring the old item after a stopped navigation,
            // so it is swallowed once instead of navigating again. The deselection before it,
            // with no container, leaves the flag for the restore.
            if (navigationCancelled && args.SelectedItemContainer != null)
            {
                navigationCancelled = false;
                return;
            }

            // A change with no container, such as the deselection made while undoing a stopped
            // navigation, has no page to go to.
            if (args.SelectedItemContainer == null)
            {
                return;
            }

            if (args.IsSettingsSelected)
            {
                // Kept so OnNavigated can mark the settings entry selected again when SettingsView
                // is reached another way, such as going back.
                settingsMenuItem = args.SelectedItem as NavigationViewItem;
                applicationService.RootFrame.Navigate(typeof(SettingsView), null, args.RecommendedNavigationTransitionInfo);

                // Reset selected menu item if the settings view was not navigated to.
                if (navigationCancelled)
                {
                    // Drops the rejected selection. EnsureMenuItemSelected then reselects the old
                    // item, and the check at the top swallows the selection change that causes.
                    args.SelectedItemContainer.IsSelected = false;
                    EnsureMenuItemSelected();
                }
            }
            else
            {
                // The Tag holds the page Type set in Loaded; a Tag that is not a Type becomes null
                // here.
                applicationService.RootFrame.Navigate(args.SelectedItemContainer.Tag as Type, null, args.RecommendedNavigationTransitionInfo);

                // Reset selected menu item if the view was not navigated to.
                if (navigationCancelled)
                {
                    args.SelectedItemContainer.IsSelected = false;
                    EnsureMenuItemSelected();
                }
            }
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "RootNavigationViewModel:OnNavigateTo Error");
            throw;
        }
    }

    /// <summary>
    /// Tags are compared with == on object, which is reference equality; this works because each
    /// Tag is a Type and each type has one Type instance. Top-level items are searched first.
    /// Otherwise every child of every item is checked, and each match is selected with its parent
    /// expanded.
    /// </summary>
    private void EnsureMenuItemSelected()
    {
        NavigationViewItem menuItemToSelect = MenuItems.Where(m => m.Tag == previousSelectedMenuItem.Tag).FirstOrDefault();
        
        // Found in top level menu item.
        if (menuItemToSelect != null)
        {
            menuItemToSelect.IsSelected = true;
        }
        else
        {
            // Item in a sub menu item.
            foreach (NavigationViewItem menu in MenuItems)
            {
                if (menu.MenuItems.Any())
                {
                    foreach (NavigationViewItem submenu in menu.MenuItems.Cast<NavigationViewItem>())
                    {
                        if (submenu.Tag == previousSelectedMenuItem.Tag)
                        {
                            submenu.IsSelected = true;
                            menu.IsExpanded = true;
                        }
                    }
                }
            }
        }
    }

    private void OnNavigated(NavigationEventArgs args)
    {
        try
        {
            // Read before the selection is adjusted below, so it holds whatever SelectedMenuItem
            // was when the frame finished navigating.
            previousSelectedMenuItem = SelectedMenuItem;
                
            // Selecting the NavigationViewItem when navigation is not triggered by it.
            NavigationViewItem menuItem = MenuItems.Where(m => m.Tag.ToString() == args.SourcePageType.ToString()).FirstOrDefault();

            // Tags are matched by full type name, so back or code-driven navigation still
            // highlights the right item. When no top-level item matches, the previous selection is
            // restored instead.
            if (menuItem != null)
            {
                menuItem.IsSelected = true;
            }
            else
            {
                EnsureMenuItemSelected();
            }

            // SettingsView is matched separately because its entry is not in MenuItems.
            if (args.SourcePageType.ToString() == typeof(SettingsView).ToString() && settingsMenuItem.IsSelected == false)
            {
                settingsMenuItem.IsSelected = true;
            }

            ValidateNavigationCanGoBack();
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "RootNavigationViewModel:OnNavigated Error");
            throw;
        }
    }

    /// <summary>
    /// The event arguments are not inspected; every stopped navigation reported to this command
    /// sets the same flag.
    /// </summary>
    private void OnNavigationStopped(NavigationEventArgs args) => navigationCancelled = true;

    #endregion

}
