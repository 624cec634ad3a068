/*
 * Builds the view's XAML, then takes its view model from the shared service container and exposes
 * it as a typed property.
 */
using Elravik.AddrBKMgr.ViewModels;
using Elravik.WinUI.Controls;
using Elravik.Ioc.Services;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml.Controls;

namespace Elravik.AddrBKMgr.Views;
public sealed partial class DataDesignView : View
{
    public DataDesignViewModel ViewModel => (DataDesignViewModel)DataContext;
    public DataDesignView()
    {
        InitializeComponent();
        // GetService returns null if the view model is not registered, which leaves ViewModel
        // null.
        DataContext = IocService.Services.GetService<DataDesignViewModel>();
    }
}
