/*
 * Gets the page's view model from the shared service container and exposes it with its own type
 * for the markup's compiled bindings.
 */
using Elravik.IPCameraViewer.UI.ViewModels;
using Elravik.Ioc.Services;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml.Controls;

namespace Elravik.IPCameraViewer.UI.Views;


public sealed partial class CameraView: Elravik.WinUI.Controls.View
{
    /// <summary>
    /// Casts on every read, so it always returns whatever DataContext holds at that moment.
    /// </summary>
    public CameraViewModel ViewModel => (CameraViewModel)DataContext;

    public CameraView()
    {
        this.InitializeComponent();
        DataContext = IocService.Services.GetService<CameraViewModel>()!;
    }
}
