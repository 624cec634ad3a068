/*
 * Code-behind for the settings page: it resolves a SettingsViewModel from the service container
 * and exposes it, typed, to the markup's compiled bindings.
 */
using Elravik.IPCameraViewer.ViewModels;
using Elravik.Ioc.Services;
using Elravik.WinUI.Controls;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Navigation;

namespace Elravik.IPCameraViewer.Views;

public sealed partial class SettingsView : View
{
    /// <summary>
    /// The cast runs on every read and throws if DataContext holds another type.
    /// </summary>
    public SettingsViewModel ViewModel => (SettingsViewModel)DataContext;

    public SettingsView()
    {
        InitializeComponent();
        // GetService returns null when no SettingsViewModel is registered.
        DataContext = IocService.Services.GetService<SettingsViewModel>();
    }
}
