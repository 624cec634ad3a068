using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Elravik.WinUI.Interfaces.Services
{
    /// <summary>
    /// Application-wide access to the root frame, startup window and app, and to window size
    /// limits.
    /// </summary>
    public interface IApplicationService
    {
        bool IsElevated { get; }

        Frame RootFrame { get; set; }

        Window StartupWindow { get; set; }

        Application App { get; set; }

        void SetMinWidthHeight(int width, int height);
    }
}
