/*
 * Holds the camera being watched and derives from it which PTZ, zoom and preset controls are
 * shown, along with localised preset texts. The camera arrives as the navigation parameter, and
 * setting it raises change notifications for every value derived from it. While the page is shown
 * the view model is registered for LanguageChangedMessage, and each message raises the localised
 * texts again so bindings read them in the new language.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Messaging;
using Elravik.IPCameraViewer.UI.Interfaces;
using Elravik.IPCameraViewer.UI.Models;
using Elravik.WinUI.Interfaces;
using Elravik.WinUI.Interfaces.Services;
using Elravik.WinUI.Messages;
using Microsoft.UI.Xaml.Navigation;

namespace Elravik.IPCameraViewer.UI.ViewModels
{
    public class CameraViewModel : ObservableObject, INavigationAware, IRecipient<LanguageChangedMessage>
    {
        #region Fields
        private IIPCamera camera;
        private readonly IApplicationService applicationService;
        private readonly ISettingsService settingsService;
        private readonly ILocalisationService localisationService;
        #endregion

        #region Properties
        public IIPCamera Camera
        {
            get => camera;
            set
            {
                // The derived properties have no backing fields, so each must be announced here or
                // bindings would keep the previous camera's values.
                if (SetProperty(ref camera, value))
                {
                    OnPropertyChanged(nameof(HasPtz));
                    OnPropertyChanged(nameof(ShowZoom));
                    OnPropertyChanged(nameof(ShowPresets));
                    OnPropertyChanged(nameof(PtzVisibility));
                    OnPropertyChanged(nameof(OnvifAddress));
                    OnPropertyChanged(nameof(OnvifUsername));
                    OnPropertyChanged(nameof(OnvifPassword));
                }
            }
        }

        /// <summary>
        /// Null for plain IPCamera entries, which makes every ONVIF-based value below false or
        /// null.
        /// </summary>
        private OnvifCamera OnvifCamera => Camera as OnvifCamera;

        public bool HasPtz
        {
            get
            {
                var onvif = OnvifCamera;
                // True when any of pan/tilt, zoom or presets is supported, so a camera with only
                // HasZoom set still shows the PTZ panel.
                return onvif != null && (onvif.HasPanTilt || onvif.HasZoom || onvif.HasPresets);
            }
        }

        /// <summary>Whether to show the zoom controls.</summary>
        public bool ShowZoom => OnvifCamera?.HasZoom ?? false;

        /// <summary>Whether to show the presets panel (ONVIF cameras only).</summary>
        public bool ShowPresets => OnvifCamera != null;

        /// <summary>Visibility form of <see cref="HasPtz"/>.</summary>
        public Microsoft.UI.Xaml.Visibility PtzVisibility =>
            HasPtz ? Microsoft.UI.Xaml.Visibility.Visible : Microsoft.UI.Xaml.Visibility.Collapsed;

        /// <summary>The camera's ONVIF device address.</summary>
        public string OnvifAddress => OnvifCamera?.Address;

        /// <summary>Saved ONVIF credentials.</summary>
        public string OnvifUsername => OnvifCamera?.Username;

        public string OnvifPassword => OnvifCamera?.Password;

        /// <summary>The Home preset's localised label.</summary>
        public string HomePresetName => GetLocalised("Resources/PtzPresetHome/Text", "Home");

        /// <summary>
        /// Computed on every read, so the notification raised after a language change returns the
        /// new text.
        /// </summary>
        public string PresetDuplicateNameMessage =>
            GetLocalised("Resources/PtzPresetDuplicateName/Text", "A preset with this name already exists.");

        public string PresetNameRequiredMessage =>
            GetLocalised("Resources/PtzPresetNameRequired/Text", "Enter a preset name.");
        #endregion

        #region Constructor
        public CameraViewModel(IApplicationService applicationService,
            ISettingsService settingsService,
            ILocalisationService localisationService)
        {
            this.applicationService = applicationService;
            this.settingsService = settingsService;
            this.localisationService = localisationService;
        }

        #endregion

        #region Methods
        /// <summary>
        /// Only the three localised texts are raised; the camera-based values do not depend on the
        /// language.
        /// </summary>
        public void Receive(LanguageChangedMessage message)
        {
            OnPropertyChanged(nameof(HomePresetName));
            OnPropertyChanged(nameof(PresetDuplicateNameMessage));
            OnPropertyChanged(nameof(PresetNameRequiredMessage));
        }

        /// <summary>
        /// Any exception from the resource lookup returns the given English fallback, so the
        /// binding still gets text.
        /// </summary>
        private string GetLocalised(string resourceKey, string fallback)
        {
            try
            {
                return localisationService.GetResourceString(resourceKey);
            }
            catch
            {
                return fallback;
            }
        }
        #endregion

        #region Navigation

        public void OnNavigatedFrom(NavigationEventArgs e)
        {
            // Pairs with the registration in OnNavigatedTo, so language messages stop while the
            // page is not shown.
            WeakReferenceMessenger.Default.Unregister<LanguageChangedMessage>(this);
        }

        public void OnNavigatedTo(NavigationEventArgs e)
        {
            // A parameter that is not an IIPCamera leaves the current Camera in place.
            if (e.Parameter is IIPCamera camera)
            {
                Camera = camera;
            }

            // Re-raise the localised labels on a language switch.
            if (!WeakReferenceMessenger.Default.IsRegistered<LanguageChangedMessage>(this))
            {
                // WeakReferenceMessenger throws when a recipient registers twice for the same
                // message type, so the check lets repeated visits reuse this instance.
                WeakReferenceMessenger.Default.Register<LanguageChangedMessage>(this);
            }
        }

        public void OnNavigatingFrom(NavigatingCancelEventArgs e)
        {

        }
        #endregion
    }
}
