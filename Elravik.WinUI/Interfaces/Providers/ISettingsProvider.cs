using Elravik.WinUI.Interfaces.Models;

namespace Elravik.WinUI.Interfaces.Providers;

/// <summary>
/// Provides interface for different settings providers to implement.
/// </summary>
public interface ISettingsProvider
{
    /// <summary>
    /// Initializes the specified file name.
    /// </summary>
    /// <param name="fileName">Name of the file.</param>
    /// <param name="folder">The folder.</param>
    /// <param name="entropy">The entropy.</param>
    void Initialise(string fileName, string folder, string entropy);

    /// <summary>
    /// Gets the settings.
    /// </summary>
    ISettings GetSettings();

    /// <summary>
    /// Sets the settings.
    /// </summary>
    /// <param name="settings">The settings.</param>
    void SetSettings(ISettings settings);

    /// <summary>
    /// Gets the application setting.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="key">The key.</param>
    T GetAppSetting<T>(string key);

    /// <summary>
    /// Sets the application setting.
    /// </summary>
    /// <param name="key">The key.</param>
    /// <param name="value">The value.</param>
    void SetAppSetting(string key, object value);

    /// <summary>
    /// Determines whether [is application setting].
    /// </summary>
    /// <param name="key">The key.</param>
    bool AppSettingExists(string key);
}
