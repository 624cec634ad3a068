using Elravik.WinUI.Interfaces.Models;
using Elravik.WinUI.Interfaces.Providers;
using Elravik.WinUI.Interfaces.Services;
using Elravik.WinUI.Models;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;

namespace Elravik.WinUI.ServiceProviders
{
    /// <summary>
    /// Manages app settings by saving and loading them from an encypted file
    /// </summary>
    public class SettingsFileProvider(IThemeService themeService, ILoggingService loggingService, ILocalisationService localisationService) : ISettingsProvider
    {
        private string? entropy = "";
        private string? baseFolder;
        private string? settingsPath;
        private ISettings? settings;
        private readonly IThemeService themeService = themeService;
        private readonly ILocalisationService localisationService = localisationService;
        private readonly ILoggingService loggingService = loggingService;

        /// <summary>
        /// Initialise the settings provider
        /// </summary>
        /// <param name="fileName">File Name</param>
        /// <param name="folder">Folder to save file</param>
        /// <param name="entropy">Text to protect in encyption</param>
        public void Initialise(string fileName, string folder, string entropy)
        {
            this.entropy = entropy;
            // CommonApplicationData is shared by every user account on the machine, so all users
            // read and write this one file.
            baseFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), folder);
            settingsPath = Path.Combine(baseFolder, fileName);

            if (!Directory.Exists(baseFolder))
            {
                Directory.CreateDirectory(baseFolder);
            }

            if (!File.Exists(settingsPath))
            {
                // On first run the defaults are the theme with ElementTheme.Default and the
                // localisation coded "default". Either is null if absent or not the concrete model
                // type.
                settings = new Settings()
                {
                    Theme = themeService.Themes().FirstOrDefault(t => t.ElementTheme == Microsoft.UI.Xaml.ElementTheme.Default) as Theme,
                    Localisation = localisationService.Localisations.FirstOrDefault(l => l.Code == "default") as Localisation
                };

                // Saving now means later runs take the load path.
                SaveEncrypted(settingsPath, settings);
            }
            else
            {
                // Throws if the file was protected with other entropy, on another machine, or is
                // corrupt, so Initialise fails too.
                settings = LoadEncrypted(settingsPath);
            }
        }

        /// <inheritdoc/>
        public ISettings GetSettings()
        {
            // Null until Initialise has run.
            return settings!;
        }

        /// <inheritdoc/>
        public void SetSettings(ISettings settings)
        {
            // Initialise must run first so settingsPath is set.
            SaveEncrypted(settingsPath!, settings);
        }

        /// <summary>
        /// Encrypt settings into file
        /// </summary>
        /// <param name="filename">Name of settings file</param>
        /// <param name="settings">Settings model</param>
        /// <exception cref="Exception">Error saving encrypted settings</exception>
        private void SaveEncrypted(string filename, ISettings settings)
        {
            try
            {
                string jsonData = JsonSerializer.Serialize(settings);
                // Loading must use the same entropy string, or Unprotect fails.
                byte[] entropyBuffer = Encoding.UTF8.GetBytes(entropy!);
                byte[] jsonBytes = Encoding.UTF8.GetBytes(jsonData);
                // LocalMachine scope lets any account on this machine decrypt the file, but not
                // another machine.
                byte[] encryptedBytes = ProtectedData.Protect(jsonBytes,
                    entropyBuffer, DataProtectionScope.LocalMachine);
                // Create truncates an existing file, so no old bytes trail the new data.
                // FileShare.None blocks other opens during the write.
                using var fileStream = new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.None);
                fileStream.Write(encryptedBytes);
            }
            catch (Exception ex)
            {
                loggingService.LogError(ex, "SettingsFileProvider:SaveEncrypted Error " + filename);
                // Rethrowing after logging keeps the original stack trace for the caller.
                throw;
            }
        }

        /// <summary>
        /// Decrypt settings for file
        /// </summary>
        /// <param name="filename">Name of settings file</param>
        /// <returns>Settings model</returns>
        /// <exception cref="Exception">Error loading encrypted settings</exception>
        private ISettings? LoadEncrypted(string filename)
        {
            try
            {
                byte[] encryptedBytes;
                byte[] entropyBuffer = Encoding.UTF8.GetBytes(entropy!);
                using (var fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    encryptedBytes = new byte[fileStream.Length];
                    fileStream.ReadExactly(encryptedBytes, 0, (int)fileStream.Length);
                }
                byte[] jsonBytes = ProtectedData.Unprotect(encryptedBytes,
                    entropyBuffer, DataProtectionScope.LocalMachine);
                // Deserializes into the concrete Settings because an interface cannot be
                // constructed. A JSON null gives null.
                return JsonSerializer.Deserialize<Settings>(jsonBytes);
            }
            catch (Exception ex)
            {
                loggingService.LogError(ex, "SettingsFileProvider: LoadEncrypted Error " + filename);
                throw;
            }
        }
    }
}
