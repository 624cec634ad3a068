using Elravik.WinUI.Interfaces.Models;
using Elravik.WinUI.Interfaces.Services;
using Elravik.WinUI.Models;
using Microsoft.Windows.ApplicationModel.Resources;
using Microsoft.Windows.Globalization;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace Elravik.WinUI.Services;
/// <summary>
/// Class to manage the localisation of the app and its resources.
/// </summary>
public class LocalisationService : ILocalisationService
{
    private readonly ILoggingService loggingService;
    private readonly IDialogService dialogService;
    private ObservableCollection<ILocalisation> localisations;
    private const string fallBackLanguageCode = "en";

    public ObservableCollection<ILocalisation> Localisations { get => localisations; }

    public LocalisationService(ILoggingService loggingService, IDialogService dialogService)
    {
        this.loggingService = loggingService;
        this.dialogService = dialogService;
        // "default" must stay a listed entry; SetApplicationLanguage treats that code as
        // follow-the-system rather than as a language tag.
        localisations = [];

        //Add your languages here
        localisations.Add(new Localisation() { Code = "default", Name = GetResourceString("Elravik.WinUI/Resources/LanguageDefault/Text") });
        localisations.Add(new Localisation { Code = fallBackLanguageCode, Name = "English" });
    }
    #region Public
    public ILocalisation GetLocalisation()
    {
        try
        {
            // Returns null when the override matches no listed code; e.g. "en-GB" finds nothing
            // because only "en" is listed.
            string code = ApplicationLanguages.PrimaryLanguageOverride;
            var result = Localisations.FirstOrDefault(l => l.Code == code);
            return result;
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "LocalisationService:GetLocalisation Error");
            throw;
        }
    }

    public void SetLocalisation(ILocalisation localisation)
    {
        try
        {
            // Affects resource lookups made afterwards; strings already shown are not refreshed
            // here.
            ApplicationLanguages.PrimaryLanguageOverride = localisation.Code;
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "LocalisationService:SetLocalisation Error");
            throw;
        }
    }


    public void SetApplicationLanguage(ILocalisation localisation)
    {

        // "default" is never passed on as the override; it selects the system-language path
        // instead.
        if (localisation.Code != "default")
        {
            SetLocalisation(localisation);
        }
        else
        {
            SetDefault();
        }
    }
    public void SetDefault()
    {
        try
        {

            // E.g. system list starts "en-GB": no exact match, "en" matches, override left as is.
            // With "fr-FR" neither matches and the override becomes "en".
            string defaultLanguage = ApplicationLanguages.Languages.FirstOrDefault();


            //If cant find language use fallback
            if (!Localisations.Any(l => l.Code == defaultLanguage))
            {
                //Now try again using the lookup language without the qualifier (en-GB => en)
                var splitCode = defaultLanguage.Split("-");
                if (!Localisations.Any(l => l.Code == splitCode[0]))
                {
                    // Relies on the fallback entry being in Localisations; without it
                    // FirstOrDefault returns null.
                    ApplicationLanguages.PrimaryLanguageOverride = Localisations.FirstOrDefault(l => l.Code == fallBackLanguageCode).Code;
                }
            }

        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "LocalisationService:SetDefault Error");
            throw;
        }
    }

    /// <summary>
    /// Get the App Resource string base on the specificed key
    /// </summary>
    /// <param name="resourceKey"></param>
    /// <returns></returns>
    public string GetResourceString(string resourceKey)
    {
        try
        {
            // Keys are full paths in the main resource map, like
            // "Elravik.WinUI/Resources/Ok/Text"; any lookup failure is logged and rethrown.
            var resourceManager = new ResourceManager();
            var contextResourceMap = resourceManager.MainResourceMap;
            var resourceCandidate = contextResourceMap.GetValue(resourceKey ?? "");
            return resourceCandidate.ValueAsString;
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "LocalisationService:GetResourceString Error");
            throw;
        }
    }

    public void ShowLanguageChangedDialog()
    {
        try
        {
            string title = GetResourceString("Elravik.WinUI/Resources/LanguageChangeDialogTitle/Text");
            string message = GetResourceString("Elravik.WinUI/Resources/LanguageChangeMessage/Text");
            string okText = GetResourceString("Elravik.WinUI/Resources/Ok/Text");

            dialogService.ShowMessage(title, message, okText);
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "LocalisationService:ShowLanguageChangedDialog Error");
            throw;
        }
    }
    #endregion
}
