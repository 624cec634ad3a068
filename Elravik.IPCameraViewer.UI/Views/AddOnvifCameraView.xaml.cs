/*
 * Builds the camera-adding page and sets a view model from the app's service container as its
 * DataContext, which the ViewModel property casts back so the XAML's bindings can reach it.
 */
namespace Elravik.IPCameraViewer.UI.Views;

using Elravik.Ioc.Services;
using Elravik.IPCameraViewer.UI.ViewModels;
using Elravik.WinUI.Controls;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

public sealed partial class AddOnvifCameraView : View
{
    /// <summary>
    /// Gets the <see cref="AddOnvifCameraViewModel"/> instance to work with.
    /// </summary>
    public AddOnvifCameraViewModel ViewModel =>
        (AddOnvifCameraViewModel)DataContext;

    /// <summary>
    /// Initializes a new instance of the <see cref="AddOnvifCameraView"/> class.
    /// </summary>
    public AddOnvifCameraView()
    {
        this.InitializeComponent();
        // GetService returns null when AddOnvifCameraViewModel is not registered, which leaves
        // both DataContext and ViewModel null.
        this.DataContext = IocService.Services.GetService<AddOnvifCameraViewModel>();
    }
}
