/*
 * Drives the page that finds ONVIF cameras on the network, connects to them and saves one to the
 * stored camera list. Each navigation to the page starts a search; the first device found becomes
 * selected, and devices whose address matches a saved ONVIF camera are then connected with the
 * saved credentials. Each connection is kept on its CameraDevice, so selecting that device again
 * reuses it and only reloads its profiles and stream URI. The connection field, MediaProfiles and
 * RtspUri are set from the selected device only, and OnSave turns that device, the typed
 * credentials and the current RtspUri into an OnvifCamera entry.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Elravik.IPCameraViewer.UI.Interfaces;
using Elravik.IPCameraViewer.UI.Models;
using Elravik.Onvif.Media;
using Elravik.Onvif.Services.Interfaces;
using Elravik.Onvif.Services.Models;
using Elravik.WinUI.Interfaces;
using Elravik.WinUI.Interfaces.Services;
using Microsoft.UI.Xaml.Navigation;

namespace Elravik.IPCameraViewer.UI.ViewModels
{
    public class AddOnvifCameraViewModel : ObservableObject, INavigationAware
    {
        #region Fields

        private readonly IApplicationService applicationService;
        private readonly IOnvifService onvifService;
        private readonly ISettingsService settingsService;
        private readonly ILocalisationService localisationService;
        private ObservableCollection<CameraDevice> cameras;
        private ObservableCollection<CameraProfile> mediaProfiles;
        private CameraProfile selectedMediaProfile;
        private CameraDevice selectedCamera;
        private string statusMessage;
        private string username;
        private string password;
        private string rtspUri;
        private bool isSearching;
        private bool isConnected;
        private bool isConnecting;
        /// <summary>
        /// Connection of the selected device, used by OnSelectProfile to look up stream URIs; it is
        /// set when the selected device has or gains a connection, and cleared, with the profiles
        /// and RtspUri, when a device without one is selected.
        /// </summary>
        private OnvifConnection connection;

        #endregion

        #region Commands
        public ICommand ConnectCmd { get; }
        public ICommand SelectProfileCmd { get; }
        public ICommand SearchCmd { get; }
        public ICommand SaveCmd { get; }
        public ICommand SelectedCameraChangedCmd { get; }
        #endregion

        #region Properties
        public ObservableCollection<CameraDevice> Cameras
        {
            get => cameras;
            set => SetProperty(ref cameras, value);
        }

        public ObservableCollection<CameraProfile> MediaProfiles
        {
            get => mediaProfiles;
            set => SetProperty(ref mediaProfiles, value);
        }

        public CameraProfile SelectedMediaProfile
        {
            get => selectedMediaProfile;
            set => SetProperty(ref selectedMediaProfile, value);
        }

        public CameraDevice SelectedCamera
        {
            get => selectedCamera;
            set
            {
                // SetProperty returns false when the same device is assigned again, so the
                // connection state is refreshed only on a real change.
                if (SetProperty(ref selectedCamera, value))
                {
                    OnSelectedCameraChanged();
                }
            }
        }

        public string StatusMessage
        {
            get => statusMessage;
            set => SetProperty(ref statusMessage, value);
        }

        public string Username
        {
            get => username;
            set => SetProperty(ref username, value);
        }

        public string Password
        {
            get => password;
            set => SetProperty(ref password, value);
        }

        /// <summary>
        /// RTSP URI for the selected ONVIF media profile, when connected.
        /// </summary>
        public string RtspUri
        {
            get => rtspUri;
            private set => SetProperty(ref rtspUri, value);
        }

        public bool IsSearching
        {
            get => isSearching;
            set => SetProperty(ref isSearching, value);
        }

        public bool IsConnected
        {
            get => isConnected;
            set => SetProperty(ref isConnected, value);
        }

        public bool IsConnecting
        {
            get => isConnecting;
            set => SetProperty(ref isConnecting, value);
        }
        #endregion

        #region Constructor
        public AddOnvifCameraViewModel(IApplicationService applicationService,
            IOnvifService onvifService,
            ISettingsService settingsService,
            ILocalisationService localisationService)
        {
            this.applicationService = applicationService;
            this.onvifService = onvifService;
            this.settingsService = settingsService;
            this.localisationService = localisationService;

            Cameras = new ObservableCollection<CameraDevice>();
            MediaProfiles = new ObservableCollection<CameraProfile>();
            ConnectCmd = new RelayCommand(OnConnect);
            SelectProfileCmd = new RelayCommand(OnSelectProfile);
            SaveCmd = new RelayCommand(OnSave);
            SearchCmd = new RelayCommand(OnSearch);
            // Runs the same refresh as the SelectedCamera setter, for a view that raises the
            // change as a command.
            SelectedCameraChangedCmd = new RelayCommand(OnSelectedCameraChanged);
        }
        #endregion

        #region Methods
        private void OnSelectedCameraChanged()
        {
            // A null selection, for example after a search finds nothing, simply marks the page as
            // not connected.
            if (SelectedCamera == null)
            {
                IsConnected = false;
                return;
            }

            // A device connected earlier, by hand or by auto-connect, still holds its Connection,
            // so its profiles are reloaded without logging in again.
            if (SelectedCamera.Connection != null)
            {
                connection = SelectedCamera.Connection;
                SelectedCameraVideoSettings(SelectedCamera.Connection);
                IsConnected = true;
            }
            else
            {
                // Nothing of the previous device may be saved with this one.
                connection = null;
                MediaProfiles.Clear();
                SelectedMediaProfile = null;
                RtspUri = null;
                IsConnected = false;
            }
        }

        private async void OnSearch()
        {
            IsConnected = false;
            MediaProfiles.Clear();
            StatusMessage = localisationService.GetResourceString("Resources/OnvifStatusSearching/Text");
            IsSearching = true;

            // Cameras is cleared only after the search returns, so the previous results stay
            // listed while IsSearching is true.
            List<CameraDevice> found;
            try
            {
                found = await onvifService.Search();
            }
            catch (Exception e)
            {
                // For example no network adapter: the search ends with its error shown.
                IsSearching = false;
                StatusMessage = string.Format(
                    localisationService.GetResourceString("Resources/OnvifStatusSearchError/Text"),
                    e.Message);
                return;
            }

            Cameras.Clear();
            foreach (CameraDevice camera in found)
            {
                Cameras.Add(camera);
            }

            IsSearching = false;
            // Assigning the first device, or null when none was found, runs
            // OnSelectedCameraChanged through the setter.
            SelectedCamera = Cameras.FirstOrDefault();

            // The device count fills the resource string's first format argument, so finding 3
            // devices puts 3 into the message.
            StatusMessage = string.Format(
                localisationService.GetResourceString("Resources/OnvifStatusFound/Text"),
                found.Count);

            // Auto-connect runs after the count is shown; any connect error then replaces that
            // status text.
            await AutoConnectSavedCamerasAsync();
        }

        /// <summary>
        /// Connects each listed device whose address matches a saved ONVIF camera, using the
        /// credentials saved with it.
        /// </summary>
        private async Task AutoConnectSavedCamerasAsync()
        {
            // Snapshot the list before connecting.
            foreach (CameraDevice device in Cameras.ToList())
            {
                // Devices that already carry a Connection are skipped, and the selected device is
                // left for the step after the loop.
                if (device.Connection != null || device == SelectedCamera)
                {
                    continue;
                }

                OnvifCamera saved = FindSavedCamera(device);
                if (saved != null && !string.IsNullOrEmpty(saved.Address))
                {
                    // With showProgress false IsConnecting is left untouched, so these connects
                    // show no progress, though failures still set StatusMessage.
                    await ConnectDeviceAsync(device, saved.Username, saved.Password, showProgress: false);
                }
            }

            // The selected device is connected last because every ConnectDeviceAsync call clears
            // MediaProfiles; connecting it earlier would let later connects of other devices wipe
            // its profile list.
            if (SelectedCamera != null && SelectedCamera.Connection == null)
            {
                OnvifCamera saved = FindSavedCamera(SelectedCamera);
                if (saved != null && !string.IsNullOrEmpty(saved.Address))
                {
                    await ConnectDeviceAsync(SelectedCamera, saved.Username, saved.Password, showProgress: false);
                }
            }

            // Credentials were connect-time input only; connected devices keep their live Connection.
            Username = string.Empty;
            Password = string.Empty;
        }

        /// <summary>
        /// Returns the first saved OnvifCamera whose address equals the device's, ignoring letter
        /// case, so "CAM.local" matches "cam.local". Returns null for a null device, an empty
        /// address, no stored list or a list without Cameras; plain IPCamera entries never match.
        /// The setting is read again on every call.
        /// </summary>
        private OnvifCamera FindSavedCamera(CameraDevice device)
        {
            if (device == null || string.IsNullOrEmpty(device.Address))
            {
                return null;
            }

            CameraList cameraList = settingsService.GetAppSetting<CameraList>("CameraList");
            if (cameraList == null || cameraList.Cameras == null)
            {
                return null;
            }

            foreach (IIPCamera camera in cameraList.Cameras)
            {
                if (camera is OnvifCamera onvifCamera
                    && string.Equals(onvifCamera.Address, device.Address, StringComparison.OrdinalIgnoreCase))
                {
                    return onvifCamera;
                }
            }

            return null;
        }

        /// <summary>
        /// Needs both a selected device and a selected profile. The capability flags come from the
        /// last connect, Url is the current RtspUri (the first profile's URI or the one fetched by
        /// OnSelectProfile), and Username and Password are taken as they stand, which after a
        /// search holds only what was typed since.
        /// </summary>
        private void OnSave()
        {
            if (SelectedCamera != null && SelectedMediaProfile != null)
            {
                OnvifCamera camera = new OnvifCamera()
                {
                    Name = SelectedCamera.DisplayName,
                    Address = SelectedCamera.Address,
                    Username = Username,
                    Password = Password,
                    Url = RtspUri,
                    HasPanTilt = SelectedCamera.HasPanTilt,
                    HasZoom = SelectedCamera.HasZoom,
                    HasPresets = SelectedCamera.HasPresets,
                };

                SaveCameraToSettings(camera);

                StatusMessage = localisationService.GetResourceString("Resources/OnvifStatusSaved/Text");
            }
            else
            {
                StatusMessage = localisationService.GetResourceString("Resources/OnvifStatusSelectBeforeSaving/Text");
            }
        }

        /// <summary>
        /// Reads the whole "CameraList" setting, appends and writes it back; there is no check for
        /// an entry with the same address, so saving the same camera twice stores two entries.
        /// </summary>
        private void SaveCameraToSettings(OnvifCamera camera)
        {
            var cameraList = settingsService.GetAppSetting<CameraList>("CameraList") ?? new CameraList();

            cameraList.Cameras.Add(camera);

            settingsService.SetAppSetting("CameraList", cameraList);
        }

        /// <summary>
        /// Fetches the stream URI for the chosen profile's token over the current connection;
        /// before any connection exists it does nothing. A failed request is shown as a status.
        /// </summary>
        private async void OnSelectProfile()
        {
            if (SelectedMediaProfile != null && connection != null)
            {
                try
                {
                    var uri = await onvifService.GetRtspUri(connection, SelectedMediaProfile.Token);
                    RtspUri = uri.ToString();
                }
                catch (Exception e)
                {
                    ShowConnectError(e);
                }
            }
        }

        /// <summary>
        /// A manual connect uses the typed credentials and shows progress through IsConnecting.
        /// </summary>
        private async void OnConnect()
        {
            await ConnectDeviceAsync(SelectedCamera, Username, Password, showProgress: true);
        }

        /// <summary>
        /// Logs in to a device, copies its capabilities and device information onto the
        /// CameraDevice and stores the connection on it for reuse. Only for the selected device
        /// does it also set the connection field, the profiles and IsConnected, so connects of
        /// other devices change the page only by clearing MediaProfiles and reporting errors.
        /// </summary>
        private async Task ConnectDeviceAsync(CameraDevice device, string username, string password, bool showProgress = true)
        {
            if (device == null)
            {
                return;
            }

            try
            {
                if (showProgress)
                {
                    IsConnecting = true;
                }
                // Cleared before the await so profiles of an earlier device are not listed while
                // this one connects.
                MediaProfiles.Clear();
                var result = await onvifService.Connect(device.Address, username, password);

                device.HasPanTilt = result.HasPanTilt;
                device.HasZoom = result.HasZoom;
                device.HasPresets = result.HasPresets;
                device.DisplayName = result.OnvifName;
                device.FirmwareVersion = result.DeviceInformation.FirmwareVersion;
                device.Manufacturer = result.DeviceInformation.Manufacturer;
                device.Model = result.DeviceInformation.Model;
                device.SerialNumber = result.DeviceInformation.SerialNumber;
                // Connection is assigned after all details are copied, so a device counts as
                // connected only once they are filled in; OnSelectedCameraChanged and
                // AutoConnectSavedCamerasAsync both test it.
                device.Connection = result;

                // Reference check made after the await: if the selection changed meanwhile, the
                // result stays on the device but is not shown. A connect error shown earlier for
                // it is cleared.
                if (device == SelectedCamera)
                {
                    connection = result;
                    StatusMessage = string.Empty;
                    SelectedCameraVideoSettings(result);
                    IsConnected = true;
                }
            }
            catch (Exception e)
            {
                if (device == SelectedCamera)
                {
                    IsConnected = false;
                }
                ShowConnectError(e);
            }
            finally
            {
                // Reset in finally so a failed connect also ends the progress state.
                if (showProgress)
                {
                    IsConnecting = false;
                }
            }
        }

        /// <summary>
        /// The exception message fills the resource string's format argument and replaces any
        /// earlier status, such as the found count.
        /// </summary>
        private void ShowConnectError(Exception e)
        {
            StatusMessage = string.Format(
                localisationService.GetResourceString("Resources/OnvifStatusConnectError/Text"),
                e.Message);
        }

        /// <summary>
        /// Loads the selected device's profiles: fetches the stream URI of the first profile, then
        /// wraps each profile in a CameraProfile and selects the first. Profiles[0] supplies the
        /// initial URI, so a connection without profiles, like a failed URI request, is shown as
        /// a status. The parameter hides the connection field of the same name.
        /// </summary>
        private async void SelectedCameraVideoSettings(OnvifConnection connection)
        {
            MediaProfiles.Clear();
            try
            {
                var uri = await onvifService.GetRtspUri(connection, connection.Profiles[0].Token);
                RtspUri = uri.ToString();
            }
            catch (Exception e)
            {
                ShowConnectError(e);
                return;
            }
            foreach (var profile in connection.Profiles)
            {
                MediaProfiles.Add(new CameraProfile(profile));
            }
            // Assigning SelectedMediaProfile does not fetch a URI itself; RtspUri already holds
            // the first profile's URI from the call above.
            SelectedMediaProfile = MediaProfiles.FirstOrDefault();
        }
        #endregion

        public void OnNavigatedFrom(NavigationEventArgs e)
        {

        }

        /// <summary>
        /// Each visit starts a new search; OnSearch is async void, so this returns before the
        /// search ends.
        /// </summary>
        public void OnNavigatedTo(NavigationEventArgs e)
        {
            OnSearch();
        }

        public void OnNavigatingFrom(NavigatingCancelEventArgs e)
        {

        }
    }
}
