using Elravik.AddrBKMgr.ViewModels;
using Elravik.Ioc.Services;
using Microsoft.Extensions.DependencyInjection;

namespace Elravik.AddrBKMgr.Views;

/// <summary>
/// The shell page: the navigation menu and the root frame, bound to the shell view model from the
/// app's service container.
/// </summary>
public sealed partial class ShellView
{
    public ShellViewModel ViewModel => (ShellViewModel)DataContext;

    public ShellView()
    {
        InitializeComponent();
        DataContext = IocService.Services.GetService<ShellViewModel>();
    }
}
