using CommunityToolkit.Mvvm.ComponentModel;
using Elravik.WinUI.Interfaces.Models;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;

namespace Elravik.WinUI.Interfaces.Services
{
    /// <summary>
    /// Lists the available languages, applies one to the application, keeps the current choice, and
    /// looks up resource strings by key.
    /// </summary>
    public interface ILocalisationService
    {
        ObservableCollection<ILocalisation> Localisations { get; }

        void SetDefault();

        void SetApplicationLanguage(ILocalisation localisation);

        ILocalisation GetLocalisation();

        void SetLocalisation(ILocalisation localisation);

        string GetResourceString(string resourceKey);
    }
}
