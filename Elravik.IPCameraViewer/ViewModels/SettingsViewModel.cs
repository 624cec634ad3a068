/*
 * Holds the settings page state: the version text, the saved settings, the theme and language
 * lists and the chosen language. On navigation to the page it loads all of these from the services
 * and picks a starting language without saving it. After Loaded, picking a language applies it and
 * saves the settings. The theme command applies the theme already held in Settings. UnLoaded saves
 * the settings again, and failures are logged and rethrown.
 */
namespace Elravik.IPCameraViewer.ViewModels
{
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Input;
    using CommunityToolkit.Mvvm.ComponentModel;
    using CommunityToolkit.Mvvm.Input;
    using Elravik.WinUI.Interfaces;
    using Elravik.WinUI.Interfaces.Models;
    using Elravik.WinUI.Interfaces.Services;
    using Elravik.WinUI.Models;
    using Microsoft.Extensions.Logging;
    using Microsoft.UI.Xaml;
    using Microsoft.UI.Xaml.Navigation;

    public class SettingsViewModel : ObservableObject, INavigationAware, IPageAware
    {
        /// <summary>
        /// Command execute on theme change.
        /// </summary>
        public ICommand ThemeSelectedCmd { get; }

        ISettings? settings;
        string? version;
        ObservableCollection<ITheme>? themes;
        ObservableCollection<ILocalisation>? localisations;
        ILocalisation? selectedLocalisation;
        /// <summary>
        /// Set only by Loaded and never cleared here; until it is true, language selections are not
        /// applied or saved.
        /// </summary>
        bool isPageLoaded;

        readonly ISettingsService settingsService;
        readonly IThemeService themeService;
        readonly ILocalisationService localisationService;
        readonly IDialogService dialogService;
        readonly ILogger<SettingsViewModel> loggingService;
        readonly IApplicationService applicationService;

        public SettingsViewModel(ISettingsService settingsService, IThemeService themeService, ILocalisationService localisationService, IDialogService dialogService, ILogger<SettingsViewModel> loggingService, IApplicationService applicationService)
        {
            this.settingsService = settingsService;
            this.themeService = themeService;
            this.localisationService = localisationService;
            this.dialogService = dialogService;
            this.loggingService = loggingService;
            this.applicationService = applicationService;

            // The command takes no parameter and reads Settings.Theme, so the chosen theme must
            // already be stored there when it runs.
            ThemeSelectedCmd = new RelayCommand(OnThemeSelected);
        }

        public ISettings? Settings
        {
            get => this.settings;
            set => SetProperty(ref this.settings, value);
        }

        /// <summary>
        /// Gets or sets application version description.
        /// </summary>
        public string? Version
        {
            get => version;
            set => SetProperty(ref version, value);
        }

        /// <summary>
        /// Gets or sets a collection of application themes.
        /// </summary>
        public ObservableCollection<ITheme>? Themes
        {
            get => themes;
            set { SetProperty(ref themes, value); }
        }

        /// <summary>
        /// Gets or sets a collection of application localisations.
        /// </summary>
        public ObservableCollection<ILocalisation>? Localisations
        {
            get => localisations;
            set => SetProperty(ref localisations, value);
        }

        /// <summary>
        /// Gets or sets the selected application localisation.
        /// </summary>
        public ILocalisation? SelectedLocalisation
        {
            get => selectedLocalisation;
            set
            {
                // SetProperty returns false for an unchanged value, so picking the same language
                // again does nothing.
                if (SetProperty(ref selectedLocalisation, value))
                {
                    // Before Loaded, a value written through this setter only updates the field.
                    if (isPageLoaded && value is not null)
                        OnLocalisationSelected();
                }
            }
        }

        void OnLocalisationSelected()
        {
            try
            {
                if (isPageLoaded && selectedLocalisation is not null)
                {
                    // Stores the concrete Localisation type: the same object when the selection
                    // already is one, otherwise a new one copying its Code and Name.
                    Settings!.Localisation = selectedLocalisation as Localisation ?? new Localisation()
                    {
                        Code = selectedLocalisation.Code,
                        Name = selectedLocalisation.Name
                    };
                    // Runs before saving, so nothing is written if applying the language throws.
                    localisationService.SetApplicationLanguage(selectedLocalisation);
                    settingsService.SetSettings(Settings);
                }
            }
            catch (Exception ex)
            {
                loggingService.LogError(ex, "SettingsViewModel:OnLocalisationSelected Error");
                throw;
            }
        }

        void OnThemeSelected()
        {
            // Depends on OnNavigatedTo having loaded Settings.
            themeService.SetTheme(Settings!.Theme!);
        }

        public void Loaded(RoutedEventArgs e)
        {
            isPageLoaded = true;
        }

        public void OnNavigatedFrom(NavigationEventArgs e)
        {
        }

        public void OnNavigatedTo(NavigationEventArgs e)
        {
            try
            {
                var assemblyVersion = Assembly.GetEntryAssembly()!.GetName().Version!;
                var versionDesc = localisationService.GetResourceString("Resources/Version/Text");
                Version = $"{versionDesc} {assemblyVersion.Major}.{assemblyVersion.Minor}.{assemblyVersion.Build}.{assemblyVersion.Revision} ";
                Settings = settingsService.GetSettings();
                Themes = themeService.Themes();
                Localisations = localisationService.Localisations;

                // Fallback order is the list entry matching the saved Code, then the service's
                // current localisation, then the entry coded "default", then the first entry. The
                // result is null only when every step finds nothing. Writing the field skips the
                // setter, so nothing is applied or saved here.
                selectedLocalisation = (Settings?.Localisation is not null ? Localisations.FirstOrDefault(l => l.Code == Settings.Localisation.Code) : null) ?? localisationService.GetLocalisation() ?? Localisations.FirstOrDefault(l => l.Code == "default") ?? Localisations.FirstOrDefault();
                // Raised by hand because the field was set directly, so bound controls still show
                // the choice.
                OnPropertyChanged(nameof(SelectedLocalisation));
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

        public void UnLoaded(RoutedEventArgs e)
        {
            try
            {
                // Saves whatever Settings holds at unload, including a theme that OnThemeSelected
                // applied but did not save.
                settingsService.SetSettings(Settings);
            }
            catch (Exception ex)
            {
                loggingService.LogError(ex, "SettingsViewModel:OnNavigatedTo Error");
                throw;
            }
        }
    }
}
