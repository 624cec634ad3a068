/*
 * Manages the stored camera list: shows it, deletes entries and opens the pages for adding RTSP or
 * ONVIF cameras. The list is loaded from the "CameraList" setting on each navigation to the page,
 * so cameras added on those pages appear on return. Deleting a camera removes it from the
 * displayed collection and then writes that collection back as the new stored list.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Elravik.IPCameraViewer.UI.Interfaces;
using Elravik.IPCameraViewer.UI.Models;
using Elravik.IPCameraViewer.UI.Views;
using Elravik.WinUI.Interfaces;
using Elravik.WinUI.Interfaces.Services;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;

namespace Elravik.IPCameraViewer.UI.ViewModels
{
    public class SavedCamerasViewModel : ObservableObject, INavigationAware
    {
        #region Fields
        private ObservableCollection<IIPCamera> cameras;
        private readonly IApplicationService applicationService;
        private readonly ISettingsService settingsService;
        #endregion

        #region Properties
        public ObservableCollection<IIPCamera> Cameras
        {
            get => cameras;
            set => SetProperty(ref cameras, value);
        }
        #endregion

        #region Commands
        public ICommand AddRTSPCameraCmd { get; }
        public ICommand SearchOnvifCamerasCmd { get; }
        public ICommand DeleteCameraCmd { get; }
        #endregion

        #region Constructor
        public SavedCamerasViewModel(IApplicationService applicationService, ISettingsService settingsService)
        {
            this.applicationService = applicationService;
            this.settingsService = settingsService;
            AddRTSPCameraCmd = new RelayCommand(AddRTSPCamera);
            SearchOnvifCamerasCmd = new RelayCommand(SearchOnvifCameras);
            DeleteCameraCmd = new RelayCommand<IIPCamera>(OnDeleteCamera);
        }
        #endregion

        #region Methods

        private void OnDeleteCamera(IIPCamera camera)
        {
            // The Contains check ignores null and items not in the displayed list, so nothing is
            // written for them.
            if (camera != null && Cameras.Contains(camera))
            {
                Cameras.Remove(camera);

                var cameraList = settingsService.GetAppSetting<CameraList>("CameraList");
                // When no list is stored, only the displayed collection changes.
                if (cameraList != null)
                {
                    cameraList.Cameras.Remove(camera);
                    // The stored list is rebuilt from the displayed collection, so the saved
                    // contents and order follow what is on screen after the removal.
                    var updatedList = new CameraList
                    {
                        Cameras = new List<IIPCamera>(Cameras)
                    };
                    settingsService.SetAppSetting("CameraList", updatedList);
                }
            }
        }

        private void SearchOnvifCameras()
        {
            applicationService.RootFrame.Navigate(typeof(AddOnvifCameraView));
        }

        private void AddRTSPCamera()
        {
            applicationService.RootFrame.Navigate(typeof(AddRTSPCameraView));
        }
        #endregion

        #region Navigation

        public void OnNavigatedFrom(NavigationEventArgs e)
        {
        }

        public void OnNavigatedTo(NavigationEventArgs e)
        {
            var cameraList = settingsService.GetAppSetting<CameraList>("CameraList");
            if (cameraList != null)
            {
                // The collection copies the stored list; deletions edit it and OnDeleteCamera
                // writes it back.
                Cameras = new ObservableCollection<IIPCamera>(cameraList.Cameras);
            }
        }

        public void OnNavigatingFrom(NavigatingCancelEventArgs e)
        {

        }
        #endregion
    }
}
