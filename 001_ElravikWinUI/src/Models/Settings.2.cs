using CommunityToolkit.Mvvm.ComponentModel;
using Elravik.WinUI.Interfaces.Models;

namespace Elravik.WinUI.Models
{
    /// <inheritdoc/>
    public class Settings : ObservableObject, ISettings
    {
        private Theme? theme;
        /// <summary>
        /// SetProperty compares by Code here, so a localisation with the same Code raises no
        /// change.
        /// </summary>
        private Localisation? localisation;

        /// <inheritdoc/>
        public Theme? Theme { get => theme; set => SetProperty(ref theme, value); }

        /// <inheritdoc/>
        public Localisation? Localisation { get => localisation; set => SetProperty(ref localisation, value); }
    }
}
