/*
 * Passes every settings call unchanged to the injected provider, so where settings are stored, how
 * they are encrypted and which defaults apply are all decided there. Initialise must run before
 * any other call, because the provider only holds settings once it has been initialised.
 */
using Elravik.WinUI.Interfaces.Models;
using Elravik.WinUI.Interfaces.Providers;
using Elravik.WinUI.Interfaces.Services;

namespace Elravik.WinUI.Services;

public class SettingsService(ISettingsProvider settingsProvider) : ISettingsService
{
    public void Initialise(string fileName,string folder, string entropy)
    {
        settingsProvider.Initialise(fileName, folder, entropy);
    }

    public ISettings GetSettings()
    {
        return settingsProvider.GetSettings();
    }

    public void SetSettings(ISettings settings)
    {
        settingsProvider.SetSettings(settings);
    }

    /// <summary>
    /// The conversion to T and the value returned for a missing key both come from the provider.
    /// </summary>
    public T GetAppSetting<T>(string key)
    {
        return settingsProvider.GetAppSetting<T>(key);
    }

    public void SetAppSetting(string key, object value)
    {
        settingsProvider.SetAppSetting(key, value);
    }

    public bool AppSettingExists(string key)
    {
        return settingsProvider.AppSettingExists(key);
    }
}
