// Elravik.IPCameraViewer.UI/Views/CamerasView.xaml.cs

using Elravik.IPCameraViewer.UI.ViewModels;
using Elravik.Ioc.Services;
using Elravik.WinUI.Controls;
using Microsoft.Extensions.DependencyInjection;

namespace Elravik.IPCameraViewer.UI.Views;

public sealed partial class CamerasView : View
{
    public CamerasView()
	{
        InitializeComponent();
        // GetService returns null when CamerasViewModel is not registered, so DataContext and
        // ViewModel are then null.
        DataContext = IocService.Services.GetService<CamerasViewModel>();
	}

    /// <summary>
    /// The grid's x:Bind paths read Cameras and CameraSelectedCmd through this property; the cast
    /// throws if DataContext holds another type.
    /// </summary>
    public CamerasViewModel ViewModel => (CamerasViewModel)DataContext;
}
