/*
 * Offers system, light and dark themes with localised names, and applies the chosen theme to the
 * startup window's root content. The current theme is read back from that element's
 * RequestedTheme. Each change also recolours the caption text and caption buttons to suit the
 * resulting theme. Errors are logged and then rethrown.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.Extensions.Logging;
using Elravik.WinUI.Interfaces.Services;
using Elravik.WinUI.Interfaces.Models;
using Elravik.WinUI.Models;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Windows.UI;

namespace Elravik.WinUI.Services;

public class ThemeService(ILocalisationService localisationService, ILogger<ThemeService> loggingService, IApplicationService applicationService) : IThemeService
{
    /// <summary>
    /// Requires the startup window's content to be a FrameworkElement; otherwise the cast gives
    /// null and the access throws, which the public methods log and rethrow.
    /// </summary>
    private ElementTheme RootTheme
    {
        get => (applicationService.StartupWindow.Content as FrameworkElement).RequestedTheme;
        set => (applicationService.StartupWindow.Content as FrameworkElement).RequestedTheme = value;
    }

    public ObservableCollection<ITheme> Themes()
    {
        try
        {
            // Builds a new collection with freshly looked-up names on every call; Default means
            // the theme follows the system setting.
            return [
                new Theme() { ElementTheme = ElementTheme.Default, Name = localisationService.GetResourceString("Elravik.WinUI/Resources/ThemeSystemDefault/Text")},
                new Theme() { ElementTheme = ElementTheme.Light, Name = localisationService.GetResourceString("Elravik.WinUI/Resources/ThemeSystemLight/Text")},
                new Theme() { ElementTheme = ElementTheme.Dark, Name = localisationService.GetResourceString("Elravik.WinUI/Resources/ThemeSystemDark/Text")}
            ];
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex,"ThemeService:Themes Error");
            throw;
        }
    }

    public ITheme GetTheme()
    {
        try
        {
            // Matches on ElementTheme rather than by reference, because Themes returns new objects
            // on every call.
            return Themes().FirstOrDefault(t => t.ElementTheme == RootTheme);
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex,"ThemeService:GetTheme Error");
            throw;
        }
    }

    public void SetTheme(ITheme theme)
    {
        try
        {
            RootTheme = theme.ElementTheme;
            UpdateTitleBarColours();
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "ThemeService:SetTheme Error");
            throw;
        }
    }

    private void UpdateTitleBarColours()
    {
        Color fgcolour;
        // ActualTheme is the resolved theme, so Default becomes Light or Dark according to the
        // system. For example, Default on a dark system gives white caption text.
        if (applicationService.RootFrame.ActualTheme == ElementTheme.Dark)
        {
            fgcolour = Colors.White;
        }
        else
        {
            fgcolour = Colors.Black;
        }

        // Sets the caption text colour through an app-wide resource, while the caption buttons are
        // set directly on the title bar.
        Application.Current.Resources["WindowCaptionForeground"] = fgcolour;

        applicationService.StartupWindow.AppWindow.TitleBar.ButtonForegroundColor = fgcolour;
    }
}
