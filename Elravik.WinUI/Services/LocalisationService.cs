/*
 * Keeps the fixed list of languages the app offers and maps a choice onto
 * ApplicationLanguages.PrimaryLanguageOverride. SetApplicationLanguage is the entry point. It
 * writes a concrete language directly through SetLocalisation, while the "default" entry goes
 * through SetDefault, which resolves the system preference to one of the offered codes. After that
 * it refreshes the "default" entry's name from resources and broadcasts a LanguageChangedMessage.
 */
using CommunityToolkit.Mvvm.Messaging;
using Elravik.WinUI.Interfaces.Models;
using Elravik.WinUI.Interfaces.Services;
using Elravik.WinUI.Messages;
using Elravik.WinUI.Models;
using Microsoft.Extensions.Logging;
using Microsoft.Windows.ApplicationModel.Resources;
using Microsoft.Windows.Globalization;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace Elravik.WinUI.Services;

public class LocalisationService : ILocalisationService
{
    private readonly ILogger<LocalisationService> loggingService;
    private readonly IDialogService dialogService;
    private const string fallBackLanguageCode = "en";
    /// <summary>
    /// The first entry is a pseudo-language with code "default". Every other entry holds a real
    /// language code and a name written in that language.
    /// </summary>
    private ObservableCollection<ILocalisation> localisations;
    public ObservableCollection<ILocalisation> Localisations{get => this.localisations;}

    public LocalisationService(ILogger<LocalisationService> loggingService, IDialogService dialogService)
    {
        this.loggingService = loggingService;
        this.dialogService = dialogService;
        // The logger is assigned before this list is built because the "default" entry's name
        // comes from GetResourceString, which logs on failure.
        this.localisations =
        [
            new Localisation
            {
                Code = "default",
                Name = GetResourceString("Elravik.WinUI/Resources/LanguageDefault/Text")
            },
            new Localisation
            {
                Code = fallBackLanguageCode,
                Name = "English"
            },
            new Localisation
            {
                Code = "es",
                Name = "Español"
            },
            new Localisation
            {
                Code = "fr",
                Name = "Français"
            },
            new Localisation
            {
                Code = "de",
                Name = "Deutsch"
            },
            new Localisation
            {
                Code = "it",
                Name = "Italiano"
            },
            new Localisation
            {
                Code = "pt-BR",
                Name = "Português (Brasil)"
            },
            new Localisation
            {
                Code = "ja",
                Name = "日本語"
            },
            new Localisation
            {
                Code = "ko",
                Name = "한국어"
            },
            new Localisation
            {
                Code = "zh-Hans",
                Name = "中文 (简体)"
            }
        ];
    }

    public ILocalisation GetLocalisation()
    {
        try
        {
            string code = ApplicationLanguages.PrimaryLanguageOverride;
            // Returns null when the current override matches no entry. After SetDefault runs, this
            // returns the entry for the resolved language rather than the "default" entry.
            return Localisations.FirstOrDefault(l => l.Code == code);
        }
        catch (Exception error)
        {
            this.loggingService.LogError(error, "LocalisationService:GetLocalisation Error");
            throw;
        }

    }

    public void SetLocalisation(ILocalisation localisation)
    {
        try
        {
            // The code is written as-is, so passing the "default" entry here would store "default"
            // as a language. SetApplicationLanguage branches to avoid that.
            ApplicationLanguages.PrimaryLanguageOverride = localisation.Code;
        }
        catch (Exception error)
        {
            this.loggingService.LogError(error, "LocalisationService:SetLocalisation Error");
            throw;
        }
        
    }

    public void SetApplicationLanguage(ILocalisation localisation)
    {
        if (localisation.Code != "default")
        {
            this.SetLocalisation(localisation);
        }
        else
        {
            this.SetDefault();
        }

        // Sync the "Default" entry text
        ILocalisation defaultEntry = Localisations.FirstOrDefault(l => l.Code == "default");
        if (defaultEntry != null)
        {
            defaultEntry.Name = this.GetResourceString("Elravik.WinUI/Resources/LanguageDefault/Text");
        }

        // Recipients get the entry that was chosen. When the system default was picked, that is
        // the "default" entry itself, not the resolved language.
        WeakReferenceMessenger.Default.Send(new LanguageChangedMessage(localisation));
    }

    public void SetDefault()
    {
        try
        {
            string best = fallBackLanguageCode;
            // ApplicationLanguages.Languages is in preference order. The first language with an
            // offered match wins, and "en" is kept when none match.
            foreach (string lang in ApplicationLanguages.Languages)
            {
                if (string.IsNullOrWhiteSpace(lang))
                {
                    continue;
                }

                // Tries the exact code first, then the part before the first hyphen. For example,
                // "fr-CA" has no entry, so "fr" is tried and matches. "pt-PT" reduces to "pt",
                // which matches nothing because only "pt-BR" is offered, so the loop moves on.
                ILocalisation? match = Localisations.FirstOrDefault(l => l.Code == lang) ??
                             Localisations.FirstOrDefault(l => l.Code == lang.Split('-')[0]);
                if (match != null && match.Code != "default")
                {
                    best = match.Code;
                    break;
                }
            }
            ApplicationLanguages.PrimaryLanguageOverride = best;
        }
        catch (Exception error)
        {
            this.loggingService.LogError(error, "LocalisationService:SetDefault Error");
            throw;
        }
    }

    public string GetResourceString(string resourceKey)
    {
        try
        {
            // A new ResourceManager is created on every call, and a null key is looked up as an
            // empty key.
            ResourceManager resourceManager = new ResourceManager();
            ResourceMap resourceMap = resourceManager.MainResourceMap;
            ResourceCandidate resource = resourceMap.GetValue(resourceKey ?? string.Empty);
            return resource.ValueAsString;
        }
        catch (Exception error)
        {
            this.loggingService.LogError(error, "LocalisationService:GetResourceString Error");
            throw;
        }
    }

    public void ShowLanguageChangedDialog()
    {
        try
        {
            string title = this.GetResourceString("Elravik.WinUI/Resources/LanguageChangeDialogTitle/Text");
            string message = this.GetResourceString("Elravik.WinUI/Resources/LanguageChangeMessage/Text");
            string button = this.GetResourceString("Elravik.WinUI/Resources/Ok/Text");

            this.dialogService.ShowMessage(title, message, button);
        }
        catch (Exception error)
        {
            this.loggingService.LogError(error, "LocalisationService:ShowLanguageChangedDialog Error");
            throw;
        }
    }
}
