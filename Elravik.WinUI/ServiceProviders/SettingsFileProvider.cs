/*
 * Keeps one settings object in memory and stores it as JSON, encrypted with Windows DPAPI at
 * machine scope, in the common application data folder. Initialise must run first: it sets the
 * path and entropy, then either loads the existing file or writes a new one. A new file holds the
 * system-default theme, the "default" localisation and an empty app-settings map. Each app-setting
 * change rewrites the whole file.
 */
using System;
using System.Linq;
using Elravik.WinUI.Interfaces.Providers;
using Elravik.WinUI.Interfaces.Services;
using Elravik.WinUI.Interfaces.Models;
using Elravik.WinUI.Models;
using Microsoft.UI.Xaml;
using Microsoft.Extensions.Logging;
using System.Text.Json;
using System.IO;
using System.Security.Cryptography;

namespace Elravik.WinUI.ServiceProviders;

public class SettingsFileProvider(IThemeService themeService, ILogger<SettingsFileProvider> loggingService, ILocalisationService localisationService) : ISettingsProvider
{
    private string baseFolder;
    private string settingsPath;
    /// <summary>
    /// Turned into UTF-8 bytes and passed to DPAPI as extra input, so the file only decrypts with
    /// the same string.
    /// </summary>
    private string entropy = "";
    private ISettings settings;

    public void Initialise(string fileName, string folder, string entropy)
    {
        this.entropy = entropy;

        // Use CommonApplicationData
        baseFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), folder);
        settingsPath = Path.Combine(baseFolder, fileName);

        // Create folder if missing
        if (!Directory.Exists(baseFolder))
        {
            Directory.CreateDirectory(baseFolder);
        }

        // Create default file if missing
        if (!File.Exists(settingsPath))
        {
            settings = new Settings() {
                Theme = themeService.Themes().FirstOrDefault(t => t.ElementTheme == ElementTheme.Default) as Theme,
                Localisation = localisationService.Localisations.FirstOrDefault(l => l.Code == "default") as Localisation,
                ApplicationSettings = []
            };
            
            // The defaults are written at once, so the next start loads this file instead of
            // building defaults again.
            SaveEncrypted(settingsPath, settings);
        }
        else
        {
            // Load existing settings
            settings = LoadEncrypted(settingsPath);
        }
    }

    public ISettings GetSettings()
    {
        return settings;
    }

    public void SetSettings(ISettings settings)
    {
        SaveEncrypted(settingsPath, settings);
    }

    private ISettings LoadEncrypted(string filename)
    {
        try
        {
            // With LocalMachine scope, any account on this machine can decrypt the file given the
            // same entropy, but the file cannot be decrypted on another machine.
            byte[] optionalEntropy = System.Text.Encoding.UTF8.GetBytes(entropy);

            using FileStream fs = new(filename, FileMode.Open, FileAccess.Read, FileShare.Read);
            byte[] encryptedData = new byte[fs.Length];
            fs.ReadExactly(encryptedData, 0, (int)fs.Length);

            byte[] jsonBytes = ProtectedData.Unprotect(encryptedData, optionalEntropy, DataProtectionScope.LocalMachine);
            string json = System.Text.Encoding.UTF8.GetString(jsonBytes);

            // Deserialises into the concrete Settings type. Values in the app-settings map come
            // back as JsonElement, not as their original types, and GetAppSetting converts them.
            return JsonSerializer.Deserialize<Settings>(json);
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "SettingsFileProvider: LoadEncrypted Error " + filename);
            throw;
        }
    }

    private void SaveEncrypted(string filename, ISettings settings)
    {
        try
        {
            string json = JsonSerializer.Serialize(settings);
            byte[] optionalEntropy = System.Text.Encoding.UTF8.GetBytes(entropy);

            byte[] encryptedData = ProtectedData.Protect(System.Text.Encoding.UTF8.GetBytes(json), optionalEntropy, DataProtectionScope.LocalMachine);

            using FileStream fs = new(filename, FileMode.Create, FileAccess.Write, FileShare.None);
            // FileMode.Create truncates any existing file, so the new encrypted bytes replace it
            // completely.
            fs.Write(encryptedData);
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "SettingsFileProvider:SaveEncrypted Error " + filename);
            throw;
        }
    }

    public T GetAppSetting<T>(string key)
    {
        // After loading from disk a value is a JsonElement, which is parsed into T; for example,
        // element 42 with T=int gives 42. A value set since startup keeps its runtime type and is
        // returned if it is already a T. A missing key or a type mismatch gives default(T), for
        // example 0 for int.
        if (settings.ApplicationSettings.ContainsKey(key))
        {
            if (settings.ApplicationSettings[key] is JsonElement element)
            {
                try
                {
                    return JsonSerializer.Deserialize<T>(element.GetRawText());
                }
                catch (JsonException)
                {
                    return default;
                }
            }
            if (settings.ApplicationSettings[key] is T typedValue)
            {
                return typedValue;
            }
        }
        return default;
    }

    public void SetAppSetting(string key, object value)
    {
        // Adds the key or overwrites its value, then saves the whole settings object in one write.
        settings.ApplicationSettings[key] = value;
        SaveEncrypted(settingsPath, settings);
    }

    public bool AppSettingExists(string key)
    {
        return settings.ApplicationSettings.ContainsKey(key);
    }
}
