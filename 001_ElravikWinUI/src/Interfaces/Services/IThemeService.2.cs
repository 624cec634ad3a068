using System.Collections.ObjectModel;
using Elravik.WinUI.Interfaces.Models;

namespace Elravik.WinUI.Interfaces.Services
{
    /// <summary>
    /// Lists the available themes and gets or sets the current one.
    /// </summary>
    public interface IThemeService
    {
        ObservableCollection<ITheme> Themes();

        ITheme GetTheme();

        void SetTheme(ITheme theme);
    }
}
