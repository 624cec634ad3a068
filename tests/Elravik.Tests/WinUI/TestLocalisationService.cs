using System.Collections.ObjectModel;
using Elravik.WinUI.Interfaces.Models;
using Elravik.WinUI.Interfaces.Services;
using Elravik.WinUI.Models;

namespace Elravik.Tests.WinUI;

/// <summary>
/// Test double for the localisation service, whose strings come from MRT resources that only
/// Windows can read: the language list has the pseudo-language and English, and a resource key
/// reads back as itself.
/// </summary>
public sealed class TestLocalisationService : ILocalisationService
{
    private ILocalisation current;

    public ObservableCollection<ILocalisation> Localisations { get; } =
    [
        new Localisation { Code = "default", Name = "Default" },
        new Localisation { Code = "en", Name = "English" }
    ];

    public void SetDefault() => current = Localisations[0];

    public void SetApplicationLanguage(ILocalisation localisation) => current = localisation;

    public ILocalisation GetLocalisation() => current;

    public void SetLocalisation(ILocalisation localisation) => current = localisation;

    public string GetResourceString(string resourceKey) => resourceKey;
}
