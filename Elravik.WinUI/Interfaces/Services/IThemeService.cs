using System.Collections.ObjectModel;
using Elravik.WinUI.Interfaces.Models;

namespace Elravik.WinUI.Interfaces.Services;

/// <summary>
/// IThemeService.
/// </summary>
public interface IThemeService
{
    // Gets the themes.
    ObservableCollection<ITheme> Themes();

    // Gets the theme.
    ITheme GetTheme();

    // Sets the theme.
    void SetTheme(ITheme theme);

}
