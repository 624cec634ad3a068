/*
 * Shows modal ContentDialogs on the startup window. Both methods build a dialog with the app-wide
 * DefaultContentDialogStyle, attach it to the startup window's XamlRoot and await ShowAsync.
 * ShowConfirmMessage offers a primary and a cancel button and returns the user's choice, while
 * ShowMessage offers a single button. Errors are logged with the method name and rethrown.
 */
using Elravik.WinUI.Interfaces.Services;

using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System;
using System.Threading.Tasks;

namespace Elravik.WinUI.Services;

public class DialogService : IDialogService
{

    private readonly ILogger<DialogService> loggingService;
    private readonly IApplicationService applicationService;

    public DialogService(ILogger<DialogService> loggingService, IApplicationService applicationService)
    {
        this.loggingService = loggingService;
        this.applicationService = applicationService;
    }
    public async Task<ContentDialogResult> ShowConfirmMessage(string title, string message, string primaryButtonText, string cancelButtonText)
    {
        try
        {
            // WinUI 3 needs XamlRoot set before ShowAsync, so StartupWindow and its Content must
            // already exist when this is called.
            ContentDialog dialog = new()
            {
                XamlRoot = this.applicationService.StartupWindow.Content.XamlRoot,

                // Set the style explicitly to the DefaultContentDialogStyle
                Style = Application.Current.Resources["DefaultContentDialogStyle"] as Style,
                Title = title,
                PrimaryButtonText = primaryButtonText,
                CloseButtonText = cancelButtonText,
                DefaultButton = ContentDialogButton.Primary,
                Content = message
            };

            // Returns Primary when the primary button is pressed and None when the dialog is
            // dismissed through the cancel button.
            return await dialog.ShowAsync();
        }
        catch (Exception error)
        {
            this.loggingService.LogError(error, "DialogService:ShowConfirmMessage Error");
            throw;
        }
    }

    public async Task ShowMessage(string title, string message, string buttonText)
    {
        try
        {
            ContentDialog dialog = new()
            {
                XamlRoot = this.applicationService.StartupWindow.Content.XamlRoot,

                // Set the style explicitly to the DefaultContentDialogStyle
                Style = Application.Current.Resources["DefaultContentDialogStyle"] as Style,
                Title = title,                 
                PrimaryButtonText = buttonText,                         
                DefaultButton = ContentDialogButton.Primary,
                Content = message
            };

            // The task completes only after the user dismisses the dialog. ShowAsync throws if
            // another ContentDialog is already open, and that error is logged and rethrown like
            // any other.
            await dialog.ShowAsync(); 
        }
        catch (Exception error)
        {
            this.loggingService.LogError(error, "DialogService:ShowMessage Error");
            throw;
        }
    }
}
