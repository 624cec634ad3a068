/*
 * Builds the settings view and binds it to a settings view model resolved from the service
 * container.
 */
using Elravik.AddrBKMgr.ViewModels;
using Elravik.Ioc.Services;
using Microsoft.Extensions.DependencyInjection;

namespace Elravik.AddrBKMgr.Views;

public sealed partial class SettingsView
{
  /// <summary>
  /// Reads DataContext on every access, so it is null when the container resolved no view model.
  /// </summary>
  public SettingsViewModel ViewModel => (SettingsViewModel)DataContext;

  public SettingsView()
  {
    InitializeComponent();
    DataContext = IocService.Services.GetService<SettingsViewModel>();
  }
}
