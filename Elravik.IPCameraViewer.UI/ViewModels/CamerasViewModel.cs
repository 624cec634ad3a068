/*
 * Lists the saved cameras for viewing and opens the one the user clicks. The list is reloaded from
 * the "CameraList" setting each time the page is navigated to, and a click passes the clicked
 * camera object to CameraView as the navigation parameter.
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
    public class CamerasViewModel : ObservableObject, INavigationAware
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
        public ICommand CameraSelectedCmd { get; }
        #endregion

        #region Constructor
        public CamerasViewModel(IApplicationService applicationService, ISettingsService settingsService)
        {
            this.applicationService = applicationService;
            this.settingsService = settingsService;
            // The command receives the ItemClickEventArgs of the click, so ClickedItem is the
            // bound camera object itself.
            CameraSelectedCmd = new RelayCommand<ItemClickEventArgs>(OnCameraSelected);
        }
        #endregion

        #region Methods
        private void OnCameraSelected(ItemClickEventArgs e)
        {
            applicationService.RootFrame.Navigate(typeof(CameraView), e.ClickedItem);
        }
        #endregion

        #region Navigation

        public void OnNavigatedFrom(NavigationEventArgs e)
        {

        }

        public void OnNavigatedTo(NavigationEventArgs e)
        {
            // When no list is stored, Cameras keeps its previous value, which is null until a list
            // has loaded.
            var cameraList = settingsService.GetAppSetting<CameraList>("CameraList");
            if (cameraList != null)
            {
                // The collection copies the stored list, so changes to it do not alter the
                // settings object.
                Cameras = new ObservableCollection<IIPCamera>(cameraList.Cameras);
            }
        }

        public void OnNavigatingFrom(NavigatingCancelEventArgs e)
        {

        }
        #endregion
    }
}
