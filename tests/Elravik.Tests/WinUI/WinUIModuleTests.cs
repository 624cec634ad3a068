using System.Security.Cryptography;
using Elravik.Ioc;
using Elravik.WinUI;
using Elravik.WinUI.Interfaces.Services;
using Elravik.WinUI.Logger;
using Elravik.WinUI.Models;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;

namespace Elravik.Tests.WinUI;

public sealed class WinUIModuleTests : IDisposable
{
    private readonly string folder = Path.Combine(Path.GetTempPath(), "elravik-winui-" + Guid.NewGuid().ToString("N"));

    public void Dispose()
    {
        Serilog.Log.CloseAndFlush();
        if (Directory.Exists(folder))
        {
            Directory.Delete(folder, true);
        }
    }

    /// <summary>
    /// The container as the apps build it, with only the MRT-bound localisation service replaced.
    /// </summary>
    private static ServiceProvider BuildContainer()
    {
        var services = new ServiceCollection();
        services.Register<WinUIModule>();
        services.AddSingleton<ILocalisationService, TestLocalisationService>();
        return services.BuildServiceProvider();
    }

    private ISettingsService NewSettingsService(string entropy = "entropy")
    {
        var settings = BuildContainer().GetRequiredService<ISettingsService>();
        settings.Initialise("app.settings", folder, entropy);
        return settings;
    }

    [Fact]
    public void Container_ResolvesEveryRegisteredService()
    {
        var services = new ServiceCollection();
        services.Register<WinUIModule>();

        using var provider = services.BuildServiceProvider(new ServiceProviderOptions { ValidateOnBuild = true, ValidateScopes = true });

        Assert.NotNull(provider.GetService<ILoggingService>());
    }

    [Fact]
    public void SettingsFile_FirstRunWritesDefaults_AndAppSettingsReadBackTyped()
    {
        var first = NewSettingsService();
        Assert.True(File.Exists(Path.Combine(folder, "app.settings")));
        Assert.False(first.AppSettingExists("Window.Width"));
        first.SetAppSetting("Window.Width", 1200);
        first.SetAppSetting("Window.IsMaximized", true);

        var second = NewSettingsService();

        Assert.Equal(ElementTheme.Default, second.GetSettings().Theme.ElementTheme);
        Assert.Equal("default", second.GetSettings().Localisation.Code);
        Assert.True(second.AppSettingExists("Window.Width"));
        Assert.Equal(1200, second.GetAppSetting<int>("Window.Width"));
        Assert.True(second.GetAppSetting<bool>("Window.IsMaximized"));
        Assert.Equal(0, second.GetAppSetting<int>("Window.Height"));
    }

    [Fact]
    public void SettingsFile_RefusesOtherEntropy()
    {
        NewSettingsService("one");

        Assert.ThrowsAny<CryptographicException>(() => NewSettingsService("two"));
    }

    [Fact]
    public void LoggingInitialize_WritesRowsIntoTheLogsTable()
    {
        string database = Path.Combine(folder, "logs", "logs.db");
        Logging.Initialize(database);

        Serilog.Log.Information("Camera {Name} saved", "Porch");
        Serilog.Log.Debug("below the minimum level");

        using var connection = new SqliteConnection($"Data Source={database}");
        connection.Open();
        using var command = connection.CreateCommand();
        command.CommandText = "SELECT Level, RenderedMessage FROM Logs";
        using var reader = command.ExecuteReader();
        Assert.True(reader.Read());
        Assert.Equal("Information", reader.GetString(0));
        Assert.Equal("Camera \"Porch\" saved", reader.GetString(1));
        Assert.False(reader.Read());
    }

    [Fact]
    public void LoggingService_WritesItsDailyFile()
    {
        var logging = BuildContainer().GetRequiredService<ILoggingService>();
        logging.Initialise(Path.Combine(folder, "log.txt"));

        logging.LogError(new InvalidOperationException("boom"), "OnDownloadFile");

        string file = Path.Combine(folder, $"log{DateTime.Now:yyyyMMdd}.txt");
        string text;
        using (var stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
        using (var reader = new StreamReader(stream))
        {
            text = reader.ReadToEnd();
        }
        Assert.Contains("[ERR] OnDownloadFile", text);
        Assert.Contains("boom", text);
    }
}
