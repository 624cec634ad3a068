/*
 * Builds the shell page and takes its view model from the app's service container; the page's
 * bindings and command triggers reach it through ViewModel.
 */
namespace Elravik.IPCameraViewer.Views
{
    using Elravik.IPCameraViewer.ViewModels;
    using Elravik.Ioc.Services;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.UI.Xaml;
    using Microsoft.UI.Xaml.Controls;
    using Microsoft.UI.Xaml.Input;
    using Microsoft.UI.Xaml.Media;

    /// <summary>
    /// Shell page hosting the NavigationView control.
    /// </summary>
    public sealed partial class ShellView : Page
    {
        /// <summary>
        /// Casts DataContext, so this is null until the constructor assigns it below.
        /// </summary>
        public ShellViewModel? ViewModel => (ShellViewModel?)DataContext;

        /// <inheritdoc />
        public ShellView()
        {
            this.InitializeComponent();
            DataContext = IocService.Services.GetService<ShellViewModel>();
            // The notification-area icon goes with the shell, so none is left behind when the app ends.
            Unloaded += (_, _) => TrayIcon.Dispose();
        }
    }
}
