using Elravik.WinUI.Interfaces.Models;
using Elravik.WinUI.Interfaces.Providers;
using Elravik.WinUI.Interfaces.Services;

namespace Elravik.WinUI.Services;
/// <summary>
/// Thin pass-through: every call goes straight to the registered ISettingsProvider, so behaviour
/// for missing or unreadable settings is the provider's.
/// </summary>
public class SettingsService : ISettingsService
{
    //Lookup the settings provider from the iocservice
    //allowing loose decoupling of service

    private readonly ISettingsProvider settingsProvider;

    public SettingsService(ISettingsProvider settingsProvider)
    {
        this.settingsProvider = settingsProvider;
    }
    /// <summary>
    /// Initialises the underlying settings provider, which needs to know where the
    /// settings data will be stored and how it will be protected.
    /// </summary>
    /// <param name="fileName">The name of the file that settings will be saved into</param>
    /// <param name="folder">The foldername which will be used, the settings provider will add this to the ProgramData folder
    /// normally this is the name of your company/app.</param>
    /// <param name="entropy">Entropy will be used to encrypt and decrypt the settings file</param>
    public void Initialise(string fileName, string folder, string entropy)
    {
        settingsProvider.Initialise(fileName, folder, entropy);
    }

    /// <summary>
    /// Gets the settings, normally done at application startup
    /// </summary>
    /// <returns></returns>
    public ISettings GetSettings()
    {
        return settingsProvider.GetSettings();
    }

    /// <summary>
    /// Save settings
    /// </summary>
    /// <param name="settings"></param>
    public void SetSettings(ISettings settings)
    {
        settingsProvider.SetSettings(settings);
    }
}
