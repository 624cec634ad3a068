/*
 * View model for the settings page: arriving on the page fills the version text, current settings,
 * themes and localisations from the injected services. When the page unloads, Settings is written
 * back through the settings service. The theme command applies the theme held in Settings at once.
 * Loaded sets a flag that OnLocalisationSelected checks.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Elravik.WinUI.Interfaces;
using Elravik.WinUI.Interfaces.Models;
using Elravik.WinUI.Interfaces.Services;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Navigation;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Windows.Input;


namespace Elravik.AddrBKMgr.ViewModels;

public class SettingsViewModel : ObservableObject, INavigationAware, IPageAware
{
    private readonly ISettingsService settingsService;
    private readonly IThemeService themeService;
    private readonly ILocalisationService localisationService;
    private readonly IDialogService dialogService;
    private readonly ILoggingService loggingService;
    private readonly IApplicationService applicationService;

    private ISettings settings;
    private string version;
    private ObservableCollection<ITheme> themes;
    private ObservableCollection<ILocalisation> localisations;
    /// <summary>
    /// Set by Loaded and never reset in the code shown.
    /// </summary>
    private bool isPageLoaded;


    public ICommand ThemeSelectedCmd { get; }

    public ISettings Settings
    {
        get => settings;
        set => SetProperty(ref settings, value);
    }
    public string Version
    {
        get => version;
        set => SetProperty(ref version, value);
    }
    public ObservableCollection<ITheme> Themes
    {
        get => themes;
        set => SetProperty(ref themes, value);
    }
    public ObservableCollection<ILocalisation> Localisations
    {
        get => localisations;
        set => SetProperty(ref localisations, value);
    }

    public SettingsViewModel(ISettingsService settingsService, IThemeService themeService, 
        ILocalisationService localisationService, IDialogService dialogService, ILoggingService loggingService,
        IApplicationService applicationService)
    {
        this.settingsService = settingsService;
        this.themeService = themeService;
        this.localisationService = localisationService;
        this.dialogService = dialogService;
        this.loggingService = loggingService;
        this.applicationService = applicationService;

        ThemeSelectedCmd = new RelayCommand(OnThemeSelected);
    }

    #region [ NAVIGATION ]

    public void OnNavigatedTo(NavigationEventArgs e)
    {
        try
        {
            var ver = Assembly.GetEntryAssembly().GetName().Version;
            Version = $"Version {ver.Major}.{ver.Minor}.{ver.Build}.{ver.Revision} ";

            // The page edits this object through bindings; UnLoaded hands the same object back to
            // SetSettings.
            Settings = settingsService.GetSettings();
            Themes = themeService.Themes();
            Localisations = localisationService.Localisations;
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "SettingsViewModel:OnNavigatedTo Error");
            throw;
        }

    }

    public void OnNavigatingFrom(NavigatingCancelEventArgs e)
    {
    }

    public void OnNavigatedFrom(NavigationEventArgs e)
    {
    }

    #endregion [ NAVIGATION ]

    #region [ PAGE LOADER ]

    public void Loaded(RoutedEventArgs e)
    {
        isPageLoaded = true;
    }

    public void UnLoaded(RoutedEventArgs e)
    {
        try
        {
            // Settings are stored when the page unloads, not on navigation.
            settingsService.SetSettings(Settings);
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "SettingsViewModel:OnNavigatedTo Error");
            throw;
        }
    }

    #endregion [ PAGE LOADER ]

    #region [ COMMANDS ]
    private void OnThemeSelected()
    {
        // Reads Settings.Theme, so the bound selection must already have updated Settings before
        // the command runs.
        themeService.SetTheme(Settings.Theme);
    }

    private void OnLocalisationSelected()
    {
        try
        {
            if (!isPageLoaded)
                return;
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "SettingsViewModel:OnLocalisationSelected Error");
            throw;
        }
    }


    #endregion [ COMMANDS ]

}
