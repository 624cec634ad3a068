/*
 * Resolves the page's view model from the shared service provider and exposes it, cast to its
 * type, for the markup's compiled bindings.
 */
using Microsoft.Extensions.DependencyInjection;
using Elravik.IPCameraViewer.UI.ViewModels;
using Elravik.Ioc.Services;
using Elravik.WinUI.Controls;

namespace Elravik.IPCameraViewer.UI.Views;

public sealed partial class AddRTSPCameraView : View
{
	public AddRTSPCameraViewModel ViewModel => (AddRTSPCameraViewModel)DataContext;

	public AddRTSPCameraView()
    {
        InitializeComponent();
        // GetService returns null when no view model is registered, so ViewModel would then be
        // null.
        DataContext = IocService.Services.GetService<AddRTSPCameraViewModel>();
	}
}
