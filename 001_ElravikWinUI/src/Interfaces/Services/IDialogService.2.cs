using System.Threading.Tasks;
using Microsoft.UI.Xaml.Controls;

namespace Elravik.WinUI.Interfaces.Services
{
    /// <summary>
    /// Shows messages; ShowConfirmMessage returns which button was pressed, so callers can branch
    /// on the result.
    /// </summary>
    public interface IDialogService
    {
        Task ShowMessage(string title, string message, string buttonText);

        Task<ContentDialogResult> ShowConfirmMessage(string title, string message, string primaryButtonText, string cancelButtonText);
    }
}
