/*
 * Drives the main window's NavigationView and root frame. Loaded registers for messages, applies
 * the saved theme, adds two menu items whose Tag holds a page type, and selects the first one.
 * Selection changes come in through NavigateToCmd and navigate the root frame. The frame's results
 * come back through NavigatedCmd and NavigationStoppedCmd, which keep the highlighted item and the
 * back button in step. The navigationCancelled flag is shared by these handlers, and
 * previousSelectedMenuItem records where selection should return after a refused move.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Elravik.IPCameraViewer.UI.Views;
using Elravik.IPCameraViewer.Views;
using Elravik.WinUI.Interfaces;
using Elravik.WinUI.Interfaces.Services;
using Elravik.WinUI.Messages;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Navigation;

namespace Elravik.IPCameraViewer.ViewModels
{
    /// <summary>
    /// Receives LanguageChangedMessage only between Loaded, which registers it with the default
    /// weak-reference messenger, and UnLoaded, which unregisters it.
    /// </summary>
    public class ShellViewModel : ObservableObject, IPageAware, IRecipient<LanguageChangedMessage>
    {
        private bool isGoBackEnabled;
        private NavigationViewItem selectedMenuItem;
        private bool navigationPaneVisible = true;
        private ObservableCollection<NavigationViewItem> menuItems;
        /// <summary>
        /// Snapshot of SelectedMenuItem taken on each completed navigation; EnsureMenuItemSelected
        /// matches its Tag to restore the highlight after a cancelled move.
        /// </summary>
        private NavigationViewItem previousSelectedMenuItem;
        /// <summary>
        /// The footer settings item, captured when settings is selected, so OnNavigated can
        /// highlight it again on arriving at SettingsView.
        /// </summary>
        private NavigationViewItem settingsMenuItem;
        /// <summary>
        /// Set by OnNavigationStopped and read right after Navigate in OnNavigateTo; while still
        /// true, the next selection change is swallowed and the flag is cleared.
        /// </summary>
        private bool navigationCancelled;
        readonly ISettingsService settingsService;
        readonly IThemeService themeService;
        readonly ILogger<ShellViewModel> loggingService;
        readonly ILocalisationService localisationService;
        readonly IApplicationService applicationService;

        public ICommand NavigationGoBackCmd { get; }
        public ICommand NavigateToCmd { get; }
        public ICommand NavigatedCmd { get; }
        public ICommand NavigationStoppedCmd { get; }
        public ICommand ShowWindowCmd { get; }
        public ICommand ShowSettingsCmd { get; }
        public ICommand ExitCmd { get; }

        public bool IsGoBackEnabled
        {
            get { return isGoBackEnabled; }
            set { SetProperty(ref isGoBackEnabled, value); }
        }

        public NavigationViewItem SelectedMenuItem
        {
            get { return selectedMenuItem; }
            set { SetProperty(ref selectedMenuItem, value); }
        }

        public ObservableCollection<NavigationViewItem> MenuItems
        {
            get { return menuItems; }
            set { SetProperty(ref menuItems, value); }
        }

        public bool NavigationPaneVisible
        {
            get { return navigationPaneVisible; }
            set { SetProperty(ref navigationPaneVisible, value); }
        }

        public ShellViewModel(ISettingsService settingsService, IThemeService themeService, ILogger<ShellViewModel> loggingService, 
            ILocalisationService localisationService, IApplicationService applicationService)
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
            ShowWindowCmd = new RelayCommand(OnShowWindow);
            ShowSettingsCmd = new RelayCommand(OnShowSettings);
            ExitCmd = new RelayCommand(OnExit);

            // Starts empty and is filled by Loaded, so a language change before Loaded has no
            // items to relabel.
            MenuItems = new ObservableCollection<NavigationViewItem>();
        }

        /// <summary>
        /// Existing items are relabelled first, then the current page is navigated again so its own
        /// text is rebuilt in the new language.
        /// </summary>
        public void Receive(LanguageChangedMessage message)
        {
            RebuildMenuItems();
            ReloadCurrentPage();
        }

        /// <summary>
        /// Updates Content in place, matching on the page type in Tag, so item identity and
        /// selection survive. Items with any other Tag are left as they are, and errors are only
        /// logged.
        /// </summary>
        private void RebuildMenuItems()
        {
            try
            {
                // Aggiorna solo il testo delle voci di menu esistenti
                foreach (NavigationViewItem menuItem in MenuItems)
                {
                    if (menuItem.Tag is Type pageType)
                    {
                        if (pageType == typeof(CamerasView))
                        {
                            menuItem.Content = localisationService.GetResourceString("Resources/Cameras/Text");
                        }
                        else if (pageType == typeof(SavedCamerasView))
                        {
                            menuItem.Content = localisationService.GetResourceString("Resources/SavedCameras/Text");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                loggingService.LogError(ex, "ShellViewModel:RebuildMenuItems Error");
            }
        }

        private void ReloadCurrentPage()
        {
            try
            {
                Frame frame = applicationService.RootFrame;
                Type currentPageType = frame?.CurrentSourcePageType;

                // Aggiorna il testo del pulsante Settings
                if (frame.Parent is NavigationView navView)
                {
                    // The settings footer item is not in MenuItems, so it is relabelled here
                    // through the NavigationView that hosts the frame.
                    if (navView.SettingsItem is NavigationViewItem settingsItem)
                    {
                        settingsItem.Content = localisationService.GetResourceString("Resources/Settings/Text");
                    }
                }

                // Navigating to the same page type creates a fresh page instance, and the
                // suppressed transition avoids any animation.
                if (frame != null && currentPageType != null)
                {
                    // Naviga senza transizione per evitare l'animazione
                    frame.Navigate(currentPageType, null, new SuppressNavigationTransitionInfo());
                    
                    // The reload pushed the old instance onto the back stack; dropping the last
                    // entry restores the previous history, e.g. stack [A] while showing B becomes
                    // [A, B] and returns to [A].
                    if (frame.BackStack.Count > 0)
                    {
                        frame.BackStack.RemoveAt(frame.BackStack.Count - 1);
                    }
                    // The reload's OnNavigated read CanGoBack before the entry was dropped.
                    ValidateNavigationCanGoBack();
                }
            }
            catch (Exception ex)
            {
                loggingService.LogError(ex, "ShellViewModel:ReloadCurrentPage Error");
            }
        }

        public void Loaded(RoutedEventArgs e)
        {
            try
            {
                // Registers this instance for every IRecipient interface it implements, which here
                // is only LanguageChangedMessage.
                WeakReferenceMessenger.Default.Register(this);

                // set default theme
                themeService.SetTheme(settingsService.GetSettings().Theme);

                // Each item's Tag holds its page type; OnNavigateTo navigates to it, and
                // OnNavigated, RebuildMenuItems and EnsureMenuItemSelected match on it.
                FontIcon icon = new FontIcon() { Glyph = "\uE714"};
                NavigationViewItem menuItem = new NavigationViewItem
                {
                    Content = localisationService.GetResourceString("Resources/Cameras/Text"),
                    Icon = icon,
                    Tag = typeof(CamerasView),
                    IsEnabled = true,
                };
                MenuItems.Add(menuItem);

                icon = new FontIcon() { Glyph = "\uF7EE" };
                menuItem = new NavigationViewItem
                {
                    Content = localisationService.GetResourceString("Resources/SavedCameras/Text"),
                    Icon = icon,
                    Tag = typeof(SavedCamerasView),
                    IsEnabled = true,
                };
                MenuItems.Add(menuItem);

                // Makes the cameras item the initial selection.
                SelectedMenuItem = MenuItems.FirstOrDefault();
            }
            catch (Exception ex)
            {
                loggingService.LogError(ex, "RootNavigationViewModel:Loaded Error");
                // Unlike the message handlers and window commands, load failures are rethrown
                // after logging.
                throw;
            }
        }

        public void UnLoaded(RoutedEventArgs e)
        {
            // Removes only the LanguageChangedMessage registration, which is the only one Loaded
            // made.
            WeakReferenceMessenger.Default.Unregister<LanguageChangedMessage>(this);
        }

        /// <summary>
        /// Mirrors RootFrame.CanGoBack into the bound IsGoBackEnabled; OnNavigated calls it after
        /// every completed navigation, and ReloadCurrentPage after it drops the reload's entry.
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
                loggingService.LogError(ex, "ShellViewModel:ValidateNavigationCanGoBack Error");
                throw;
            }
        }

        /// <summary>
        /// If the current page's DataContext implements INavigationValidation, the back action is
        /// handed entirely to its OnCanCancel and the frame is not moved here; otherwise it goes
        /// back only when history exists.
        /// </summary>
        private async void OnNavigationGoBack()
        {
            try
            {
                // check if the current page we are on has elements that need to be validated before navigating.
                // if it does then run the validation, else we know we can freely navigate.
                INavigationValidation validatePage = ((applicationService.RootFrame.Content as Page).DataContext as INavigationValidation);
                if (validatePage != null)
                {
                    await validatePage.OnCanCancel();
                    return;
                }

                if (applicationService.RootFrame.CanGoBack)
                {
                    applicationService.RootFrame.GoBack();
                }
            }
            catch (Exception ex)
            {
                loggingService.LogError(ex, "ShellViewModel:OnNavigationGoBack Error");
                throw;
            }
        }

        /// <summary>
        /// Handles NavigationView selection changes and turns them into root frame navigation,
        /// undoing the visual selection when the frame refuses the move.
        /// </summary>
        private void OnNavigateTo(NavigationViewSelectionChangedEventArgs args)
        {
            try
            {
                // if we cancelled the navigation, check and reset to not fire again from the events
                if (navigationCancelled)
                {
                    // Swallows the selection change raised when EnsureMenuItemSelected re-selects
                    // the previous item after a cancelled move, so that change does not navigate
                    // again.
                    navigationCancelled = false;
                    return;
                }

                // if goes to none API items (like PaneSeperator or PaneHeader) we want to do nothing
                if (args.SelectedItemContainer == null)
                {
                    // Separators and headers have no container, so selecting them does nothing.
                    return;
                }

                if (args.IsSettingsSelected)
                {
                    // Kept so OnNavigated can re-highlight the footer item when SettingsView is
                    // reached through other flows.
                    settingsMenuItem = args.SelectedItem as NavigationViewItem;
                    applicationService.RootFrame.Navigate(typeof(SettingsView), null, args.RecommendedNavigationTransitionInfo);

                    // True here only if the frame raised NavigationStopped during the Navigate
                    // call above, meaning the current page refused to leave.
                    if (navigationCancelled)
                    {
                        args.SelectedItemContainer.IsSelected = false;
                        EnsureMenuItemSelected();
                    }
                }
                else
                {
                    // Tag holds the page type set in Loaded.
                    applicationService.RootFrame.Navigate(args.SelectedItemContainer.Tag as Type, null, args.RecommendedNavigationTransitionInfo);

                    if (navigationCancelled)
                    {
                        // on Navigation callout item was proccessed we need to remove selection
                        // and ensure selection is synced beteen display and navigation states
                        args.SelectedItemContainer.IsSelected = false;
                        EnsureMenuItemSelected();
                    }
                }
            }
            catch (Exception ex)
            {
                loggingService.LogError(ex, "ShellViewModel:OnNavigateTo Error");
                throw;
            }
        }

        /// <summary>
        /// Restores the highlight to the item whose Tag matches previousSelectedMenuItem. It checks
        /// top-level items first, then one level of children, and expands the parent of a matching
        /// child. Tags are compared with == on object, so Type values match by reference.
        /// </summary>
        private void EnsureMenuItemSelected()
        {
            // we need to retain selection on cancelled user selections, else they are deselected
            // we first check the root level items, then any child items
            NavigationViewItem root = MenuItems.Where(m => m.Tag == previousSelectedMenuItem.Tag).FirstOrDefault();
            if (root != null)
            {
                root.IsSelected = true;
                return;
            }

            foreach (NavigationViewItem menuItem in MenuItems)
            {
                // Children are assumed to be NavigationViewItem instances by the Cast below.
                if (menuItem.MenuItems.Any())
                {
                    foreach (NavigationViewItem child in menuItem.MenuItems.Cast<NavigationViewItem>())
                    {
                        if (child.Tag == previousSelectedMenuItem.Tag)
                        {
                            child.IsSelected = true;
                            menuItem.IsExpanded = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs after each completed navigation, including back navigation and navigation started
        /// outside the menu, and brings the menu highlight and back button in line with the page
        /// shown.
        /// </summary>
        private void OnNavigated(NavigationEventArgs args)
        {
            try
            {
                // The snapshot is taken before this method changes any selection.
                previousSelectedMenuItem = SelectedMenuItem;

                // update menu selection for external flows
                NavigationViewItem item = MenuItems.Where(m => m.Tag.ToString() == args.SourcePageType.ToString()).FirstOrDefault();
                // Items are matched on the full type name string, e.g. a CamerasView Tag matches a
                // SourcePageType of CamerasView. Pages without a menu item, such as settings, fall
                // back to the previously selected item.
                if (item != null)
                {
                    item.IsSelected = true;
                }
                else
                {
                    // we cannot deterministically know where they may have enabled back button on dynamic pages like Settings
                    // so we will just ensure the correct seperator is still showing
                    EnsureMenuItemSelected();
                }

                // if we are on the settings page, we need to ensure the settings item in the footer is highlighted if the
                // state preceeded from there
                if (args.SourcePageType.ToString() == typeof(SettingsView).ToString() &&
                    settingsMenuItem != null &&
                    !settingsMenuItem.IsSelected)
                {
                    // Highlights the footer settings item only if one was captured and it is not
                    // already selected.
                    settingsMenuItem.IsSelected = true;
                }

                // Run last, so the back button reflects the back stack after this navigation.
                ValidateNavigationCanGoBack();
            }
            catch (Exception ex)
            {
                loggingService.LogError(ex, "ShellViewModel:OnNavigated Error");
                throw;
            }
        }

        /// <summary>
        /// Only sets the flag; OnNavigateTo reads it after Navigate returns and again on the next
        /// selection change.
        /// </summary>
        private void OnNavigationStopped(NavigationEventArgs args)
        {
            navigationCancelled = true;
        }

        private void OnShowWindow()
        {
            try
            {
                // Restores the window from its minimized state; failures are logged and not
                // rethrown.
                applicationService.SetMinimized(false);
            }
            catch (Exception ex)
            {
                loggingService.LogError(ex, "ShellViewModel:OnShowWindow Error");
            }
        }

        /// <summary>
        /// Marks the app as exiting and closes the window; Window.Close raises only the window's
        /// Closed event, on which App saves the bounds.
        /// </summary>
        private void OnExit()
        {
            applicationService.IsExiting = true;
            applicationService.StartupWindow.Close();
        }

        private void OnShowSettings()
        {
            try
            {
                applicationService.SetMinimized(false);
                // The window is restored before the message is sent, and whichever recipient
                // registered for NavigateToSettingsMessage performs the navigation.
                WeakReferenceMessenger.Default.Send(new NavigateToSettingsMessage());
            }
            catch (Exception ex)
            {
                loggingService.LogError(ex, "ShellViewModel:OnShowSettings Error");
            }
        }
    }
}
