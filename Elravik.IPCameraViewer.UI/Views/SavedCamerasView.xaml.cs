/*
 * Resolves the page's view model from the shared service container and makes it the DataContext,
 * which ViewModel casts back so the XAML can bind to it.
 */
using Elravik.IPCameraViewer.UI.ViewModels;
using Elravik.Ioc.Services;
using Elravik.WinUI.Controls;
using Microsoft.Extensions.DependencyInjection;

namespace Elravik.IPCameraViewer.UI.Views;

public sealed partial class SavedCamerasView : View
{
    public SavedCamerasViewModel ViewModel => (SavedCamerasViewModel)DataContext;

    public SavedCamerasView()
    {
        InitializeComponent();

        // GetService returns null when the view model is unregistered, which leaves ViewModel
        // null.
        DataContext = IocService.Services.GetService<SavedCamerasViewModel>();
    }
}
