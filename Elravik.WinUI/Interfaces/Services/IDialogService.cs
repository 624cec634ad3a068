/*
 * Shows modal messages to the user: a notice with one button, and a confirmation whose
 * ContentDialogResult tells which button closed it.
 */
using Microsoft.UI.Xaml.Controls;

namespace Elravik.WinUI.Interfaces.Services;

/// <summary>
/// Provides interface to set dialog messages to the user
/// for errors
/// </summary>
public interface IDialogService
{
    Task ShowMessage(string title, string message, string buttonText);
    Task<ContentDialogResult> ShowConfirmMessage(string title, string message,
        string primaryButtonText, string cancelButtonText);

}
