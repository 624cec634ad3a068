using Elravik.WinUI.Interfaces.Models;
using Elravik.WinUI.Interfaces.Services;
using Elravik.WinUI.Models;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace Elravik.WinUI.Services;
/// <summary>
/// Class to manage the themes
/// </summary>
public class ThemeService : IThemeService
{
    private readonly ILocalisationService localisationService;
    

    private readonly ILoggingService loggingService;
    readonly IApplicationService applicationService;

    public ThemeService(ILocalisationService localisationService, ILoggingService loggingService, IApplicationService applicationService)
    {
        this.localisationService = localisationService;
        this.loggingService = loggingService;
        this.applicationService = applicationService;
    }

    /// <summary>
    /// Builds a fresh list on each call, so names follow the current language; compare themes by
    /// ElementTheme, not by reference.
    /// </summary>
    public ObservableCollection<ITheme> Themes()
    {
        try
        {
            var themes = new ObservableCollection<ITheme>()
            {
                new Theme()
                {
                    ElementTheme = ElementTheme.Default, Name = localisationService.GetResourceString("Elravik.WinUI/Resources/ThemeSystemDefault/Text"),
                },

                new Theme()
                {
                    ElementTheme = ElementTheme.Light, Name = localisationService.GetResourceString("Elravik.WinUI/Resources/ThemeSystemLight/Text"),
                },
                new Theme()
                {
                    ElementTheme = ElementTheme.Dark, Name = localisationService.GetResourceString("Elravik.WinUI/Resources/ThemeSystemDark/Text"),
                },
            };
            return themes;
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "ThemeService:Themes Error");
            throw;
        }


    }

    public ITheme GetTheme()
    {
        try
        {
            // Matches the root content's RequestedTheme; Default means the window follows the
            // system setting.
            var result = Themes().FirstOrDefault(t => t.ElementTheme == RootTheme);
            return result;
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "ThemeService:GetTheme Error");
            throw;
        }

    }

    public void SetTheme(ITheme theme)
    {
        try
        {
            // The requested theme is applied first because the title bar colour reads the frame's
            // resolved ActualTheme.
            RootTheme = theme.ElementTheme;
            UpdateTitleBarColours();
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "ThemeService:SetTheme Error");
            throw;
        }

    }

    #region Private Methods
    private void UpdateTitleBarColours()
    {
        Windows.UI.Color titleColour;
        // ActualTheme resolves Default to Light or Dark, so a system-following theme still gets
        // white captions on dark and black on light. RootFrame must be set.
        if (applicationService.RootFrame.ActualTheme == ElementTheme.Dark)
        {
            titleColour = Colors.White;
        }
        else
        {
            titleColour = Colors.Black;
        }

        // Caption text and caption buttons are both set so they always share one colour.
        Application.Current.Resources["WindowCaptionForeground"] = titleColour;
        applicationService.StartupWindow.AppWindow.TitleBar.ButtonForegroundColor = titleColour;
    }

    private ElementTheme RootTheme
    {
        get
        {
            // StartupWindow.Content must be a FrameworkElement; the theme lives on that element,
            // not on the Application.
            return (applicationService.StartupWindow.Content as FrameworkElement).RequestedTheme;
        }
        set
        {
            (applicationService.StartupWindow.Content as FrameworkElement).RequestedTheme = value;
        }
    }
    #endregion
}
