using Elravik.WinUI.Interfaces.Services;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System;
using System.Threading.Tasks;

namespace Elravik.WinUI.Services;
/// <summary>
/// Class to show a Dialog box
/// </summary>
public class DialogService : IDialogService
{
    private readonly ILoggingService loggingService;
    private readonly IApplicationService applicationService;

    public DialogService(ILoggingService loggingService, IApplicationService applicationService)
    {
        this.loggingService = loggingService;
        this.applicationService = applicationService;
    }



    /// <summary>
    /// The dialog is parented to the startup window's XamlRoot, so StartupWindow must be set and
    /// its content loaded before calling.
    /// </summary>
    public async Task ShowMessage(string title, string message, string buttonText)
    {
        try
        {

            ContentDialog warningDialog = new()
            {
                XamlRoot = applicationService.StartupWindow.Content.XamlRoot,
                Style = Application.Current.Resources["DefaultContentDialogStyle"] as Style,
                Title = title,
                PrimaryButtonText = buttonText,
                DefaultButton = ContentDialogButton.Primary,
                Content = message,
            };
            // Only one ContentDialog can be open at a time; showing another while one is open
            // throws, which is logged and rethrown.
            await warningDialog.ShowAsync();
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "DialogService:ShowMessage Error");
            throw;
        }
    }

    /// <summary>
    /// Returns Primary when the primary button is chosen, and None when the close button or Escape
    /// dismisses the dialog.
    /// </summary>
    public async Task<ContentDialogResult> ShowConfirmMessage(string title, string message, string primaryButtonText, string cancelButtonText)
    {
        try
        {

            ContentDialog warningDialog = new()
            {
                XamlRoot = applicationService.StartupWindow.Content.XamlRoot,
                Style = Application.Current.Resources["DefaultContentDialogStyle"] as Style,
                Title = title,
                PrimaryButtonText = primaryButtonText,
                CloseButtonText = cancelButtonText,
                DefaultButton = ContentDialogButton.Primary,
                Content = message,
            };
            return await warningDialog.ShowAsync();
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "DialogService:ShowConfirmMessage Error");
            throw;
        }
    }

}
