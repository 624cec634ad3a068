using System.Collections.ObjectModel;

using Elravik.WinUI.Interfaces.Models;

namespace Elravik.WinUI.Interfaces.Services;

/// <summary>
/// ILocalisationService.
/// </summary>
public interface ILocalisationService
{
    // Gets the localisations.
    ObservableCollection<ILocalisation> Localisations { get; }

    // Sets the default.
    void SetDefault();

    // Sets the application language.
    void SetApplicationLanguage(ILocalisation localisation);

    // Gets the localisation.
    ILocalisation GetLocalisation();

    // Sets the localisation.
    void SetLocalisation(ILocalisation localisation);

    // Gets the resource string.
    string GetResourceString(string resourceKey);
}
