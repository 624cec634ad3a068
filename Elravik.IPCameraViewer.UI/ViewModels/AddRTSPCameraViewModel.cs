/*
 * Backs the page for adding a camera by typing a name and a stream URL, with a background RTSP
 * discovery listing cameras found on the network. Name and Url are validated on every set through
 * their data annotation attributes, and each set re-evaluates whether SaveCmd may run. Saving
 * appends an IPCamera to the stored "CameraList" setting and navigates back; Cancel navigates back
 * without saving.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Elravik.Rtsp.Services.Interfaces;
using Elravik.Rtsp.Services.Models;
using Elravik.IPCameraViewer.UI.Models;
using Elravik.WinUI.Interfaces;
using Elravik.WinUI.Interfaces.Services;
using Microsoft.UI.Xaml.Navigation;

namespace Elravik.IPCameraViewer.UI.ViewModels
{
    public class AddRTSPCameraViewModel : ObservableValidator, INavigationAware
    {
        #region Fields
        private string name;
        private string url;
        private ObservableCollection<RtspCamera> discoveredCameras;
        private bool isSearching;
        private readonly IApplicationService applicationService;
        private readonly ISettingsService settingsService;
        private readonly IRtspDiscoveryService rtspDiscoveryService;
        #endregion

        #region Properties
        [Required(ErrorMessage = "Name is required.")]
        public string Name
        {
            get => name;
            set
            {
                // The true argument makes ObservableValidator check the value against the
                // attributes above, updating HasErrors before CanSave is evaluated again.
                SetProperty(ref name, value, true);
                SaveCmd.NotifyCanExecuteChanged();
            }
        }

        [Required(ErrorMessage = "URL is required.")]
        [CustomValidation(typeof(AddRTSPCameraViewModel), nameof(ValidateRtspUrl))]
        public string Url
        {
            get => url;
            set
            {
                SetProperty(ref url, value, true);
                SaveCmd.NotifyCanExecuteChanged();
            }
        }

        public ObservableCollection<RtspCamera> DiscoveredCameras
        {
            get => discoveredCameras;
            set => SetProperty(ref discoveredCameras, value);
        }

        public bool IsSearching
        {
            get => isSearching;
            set => SetProperty(ref isSearching, value);
        }
        #endregion

        #region Commands
        public IRelayCommand SaveCmd { get; }
        public ICommand SearchCmd { get; }
        public ICommand CancelCmd { get; }
        #endregion

        #region Constructor
        public AddRTSPCameraViewModel(IApplicationService applicationService,
            ISettingsService settingsService,
            IRtspDiscoveryService rtspDiscoveryService)
        {
            this.applicationService = applicationService;
            this.settingsService = settingsService;
            this.rtspDiscoveryService = rtspDiscoveryService;
            SaveCmd = new RelayCommand(OnSave, CanSave);
            CancelCmd = new RelayCommand(OnCancel);
            SearchCmd = new RelayCommand(OnSearch);
        }
        #endregion

        #region Methods

        /// <summary>
        /// A new collection replaces the old one rather than being filled in place, so the view
        /// rebinds once when the results arrive. A failed discovery, for example with no network,
        /// leaves the list as it was.
        /// </summary>
        private async void OnSearch()
        {
            IsSearching = true;
            try
            {
                var discovered = await rtspDiscoveryService.Search();
                DiscoveredCameras = new ObservableCollection<RtspCamera>(discovered);
            }
            catch (Exception)
            {
            }
            finally
            {
                IsSearching = false;
            }
        }

        /// <summary>
        /// The blank checks cover the state before any edit, when no validation has run yet and
        /// HasErrors is still false.
        /// </summary>
        private bool CanSave()
        {
            return !string.IsNullOrWhiteSpace(Name)
                && !string.IsNullOrWhiteSpace(Url)
                && !HasErrors;
        }

        public static ValidationResult ValidateRtspUrl(string url, ValidationContext context)
        {
            if (string.IsNullOrWhiteSpace(url))
            {
                // Leave blank values to the [Required] attribute.
                return ValidationResult.Success;
            }

            if (!Uri.TryCreate(url, UriKind.Absolute, out Uri uri)
                || !string.Equals(uri.Scheme, "rtsp", StringComparison.OrdinalIgnoreCase)
                || string.IsNullOrEmpty(uri.Host))
            {
                return new ValidationResult("Enter a valid RTSP URL, e.g. rtsp://host:554/stream.");
            }

            return ValidationResult.Success;
        }

        private void OnCancel()
        {
            applicationService.RootFrame.GoBack();
        }

        /// <summary>
        /// Reads the whole list, appends and writes it back, then returns to the previous page; the
        /// same URL can be saved more than once.
        /// </summary>
        private void OnSave()
        {
            var cameraList = settingsService.GetAppSetting<CameraList>("CameraList") ?? new CameraList();

            cameraList.Cameras.Add(new IPCamera() { Name = Name, Url = Url });

            settingsService.SetAppSetting("CameraList", cameraList);

            applicationService.RootFrame.GoBack();
        }
        #endregion

        #region Navigation

        public void OnNavigatedFrom(NavigationEventArgs e)
        {

        }

        public void OnNavigatedTo(NavigationEventArgs e)
        {
            // Discovery starts on every visit to the page and runs without blocking navigation.
            OnSearch();
        }

        public void OnNavigatingFrom(NavigatingCancelEventArgs e)
        {

        }
        #endregion
    }
}
