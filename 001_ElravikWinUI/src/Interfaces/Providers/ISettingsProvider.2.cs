using Elravik.WinUI.Interfaces.Models;

namespace Elravik.WinUI.Interfaces.Providers
{
    /// <summary>
    /// Initialise is given the file name, folder and entropy before settings are read or written.
    /// </summary>
    public interface ISettingsProvider
    {
        void Initialise(string fileName, string folder, string entropy);

        ISettings GetSettings();

        void SetSettings(ISettings settings);
    }
}
