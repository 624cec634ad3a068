/*
 * Drives the address book's two view models against real files and a local HTTP server. They are
 * resolved from a container built like the app's, with a test localisation service. Each test gets
 * a fresh temporary folder as its working directory, so the template folder, a relative name here,
 * lands inside it and is deleted with it afterwards. Pages are entered and left by calling
 * OnNavigatedTo and OnNavigatedFrom directly, and the work they start finishes in the background,
 * so checks wait through Until. The download tests point the users' download at a local server
 * through ADDRBKMGR_USERS_URL.
 */
using System.Net;
using System.Text;
using System.Text.Json;
using CommunityToolkit.WinUI.UI.Controls;
using Elravik.AddrBKMgr.Models;
using Elravik.AddrBKMgr.ViewModels;
using Elravik.Ioc;
using Elravik.Tests.WinUI;
using Elravik.WinUI;
using Elravik.WinUI.Interfaces.Services;
using Microsoft.Extensions.DependencyInjection;

namespace Elravik.Tests.AddrBKMgr;

/// <summary>
/// The address book keeps its template at a fixed Windows path, which is a relative folder name
/// here, so these tests run in a folder of their own and one at a time.
/// </summary>
[CollectionDefinition(nameof(AddressBookTests), DisableParallelization = true)]
public class AddressBookCollection
{
}

/// <summary>
/// The working directory and environment variables are shared by the whole process, so these tests
/// must not overlap with each other.
/// </summary>
[Collection(nameof(AddressBookTests))]
public sealed class AddressBookTests : IDisposable
{
    private const string TemplateFolder = @"C:\\ProgramData\Elravik\AddrBkMgr";
    /// <summary>
    /// Restored in Dispose so tests that run later in the process see the directory they started
    /// with.
    /// </summary>
    private readonly string previous = Environment.CurrentDirectory;
    private readonly string folder = Directory.CreateTempSubdirectory("elravik-addrbk-").FullName;
    private readonly ServiceProvider provider;

    public AddressBookTests()
    {
        // Must come before the template folder is created, so that its relative path resolves
        // inside the temporary folder.
        Environment.CurrentDirectory = folder;
        Directory.CreateDirectory(TemplateFolder);
        var services = new ServiceCollection();
        services.Register<WinUIModule>();
        services.AddSingleton<ILocalisationService, TestLocalisationService>();
        services.AddTransient<AddressBookViewModel>();
        services.AddTransient<DataDesignViewModel>();
        provider = services.BuildServiceProvider();
        // The log goes into the temporary folder, where LogText looks for it.
        provider.GetRequiredService<ILoggingService>().Initialise(Path.Combine(folder, "log.txt"));
    }

    public void Dispose()
    {
        Environment.CurrentDirectory = previous;
        // The template folder goes too, since it was created inside this folder.
        Directory.Delete(folder, true);
    }

    private static string TemplatePath => Path.Combine(TemplateFolder, "template.tpl");

    /// <summary>
    /// Polls up to 200 times at 50 ms, about 10 seconds, then asserts once more, so a condition
    /// that stays false fails the test instead of hanging it.
    /// </summary>
    private static async Task Until(Func<bool> condition)
    {
        for (int i = 0; i < 200 && !condition(); i++)
            await Task.Delay(50);
        Assert.True(condition());
    }

    /// <summary>
    /// Enters the address book page and waits for the download button to turn on; the first test
    /// relies on the template file having been written by then.
    /// </summary>
    private async Task<AddressBookViewModel> ArriveAsync()
    {
        var vm = provider.GetRequiredService<AddressBookViewModel>();
        vm.OnNavigatedTo(null);
        await Until(() => vm.IsDownloadEnabled);
        return vm;
    }

    [Fact]
    public async Task WithNoTemplateFile_TheEmbeddedTemplateIsWrittenAndUsed()
    {
        // The fresh folder has no template file, so arriving has to write the embedded one.
        await ArriveAsync();

        var template = JsonSerializer.Deserialize<DataTemplate>(File.ReadAllText(TemplatePath));
        Assert.Equal("RadioId", Assert.Single(template!.RadioIdFields).Name);
        Assert.Equal(" ", template.CountryFieldSeperator);
        Assert.Empty(template.ReplaceStrings);
    }

    [Fact]
    public async Task Download_ConvertsThroughTheTemplate_WithReplaceRulesAndLengthLimits_AndSorts()
    {
        // City is cut to 5 characters plus an ellipsis after CITY and STATE are joined with |:
        // "Boston|MA" becomes "Bosto..." and "Aachen|NRW" becomes "Aache...".
        var template = new DataTemplate { CityRestrictLength = true, CityMaxLength = 5, CityIncludeEllipsis = true, FirstNameRestrictLength = true };
        template.CityFields.Add(new DataField { Name = "State" });
        // A length limit on a field that takes no source column leaves it empty.
        template.FirstNameFields.Clear();
        template.CityFieldSeperator = "|";
        template.ReplaceStrings.Add(new ReplaceValue { Field = "Country", Text = "United States", ReplaceText = "USA" });
        // A rule whose Text was cleared in the designer's grid is skipped.
        template.ReplaceStrings.Add(new ReplaceValue { Field = "City", Text = "", ReplaceText = "x" });
        // Rules run in order, so this one sees the first rule's result: "United States" becomes
        // "USA", then "US", while "Germany" matches neither rule.
        template.ReplaceStrings.Add(new ReplaceValue { Field = "Country", Text = "USA", ReplaceText = "US" });
        File.WriteAllText(TemplatePath, JsonSerializer.Serialize(template));
        string csv = "RADIO_ID,CALLSIGN,FIRST_NAME,LAST_NAME,CITY,STATE,COUNTRY\r\n"
            + "3106001,K1ABC,Alexander,Smith,Boston,MA,United States\r\n"
            + "2341002,G0XYZ,Jane,Doe,Leeds,,United Kingdom\r\n"
            + "2621003,DL1AAA,Hans,Müller,Aachen,NRW,Germany\r\n";

        // Answers exactly one request, the download, and then its task ends.
        using var server = new HttpListener();
        int port = TestNetwork.FreePort();
        server.Prefixes.Add($"http://127.0.0.1:{port}/");
        server.Start();
        _ = Task.Run(async () =>
        {
            var context = await server.GetContextAsync();
            byte[] body = Encoding.UTF8.GetBytes(csv);
            context.Response.ContentType = "text/csv; charset=utf-8";
            await context.Response.OutputStream.WriteAsync(body);
            context.Response.Close();
        });
        // Cleared in finally because an environment variable outlives the test that set it.
        Environment.SetEnvironmentVariable("ADDRBKMGR_USERS_URL", $"http://127.0.0.1:{port}/user.csv");
        try
        {
            var vm = await ArriveAsync();
            vm.DownloadFileCmd.Execute(null);
            await Until(() => vm.HasUserData);

            Assert.Equal("3", vm.NumRecords);
            // The three rows have three distinct countries after conversion: US, United Kingdom
            // and Germany.
            Assert.Equal("3", vm.NumCountries);
            Assert.False(string.IsNullOrEmpty(vm.DataSize));
            var boston = vm.ConvertedUsers.Single(u => u.RadioId == "3106001");
            Assert.Equal(("Bosto...", "US", null), (boston.City, boston.Country, boston.FirstName));
            Assert.Equal("Aache...", vm.ConvertedUsers.Single(u => u.RadioId == "2621003").City);
            Assert.Equal("Germany", vm.ConvertedUsers.Single(u => u.RadioId == "2621003").Country);

            // Sorting works on the raw users, not the converted ones, and takes the field from the
            // column's Tag; a second sort on the same column reverses the order.
            var city = new DataGridColumn { Tag = "City" };
            vm.SortDefaultUsersCmd.Execute(new DataGridColumnEventArgs(city));
            Assert.Equal(["Aachen", "Boston", "Leeds"], vm.Users.Select(u => u.City));
            Assert.Equal(DataGridSortDirection.Ascending, city.SortDirection);
            vm.SortDefaultUsersCmd.Execute(new DataGridColumnEventArgs(city));
            Assert.Equal(["Leeds", "Boston", "Aachen"], vm.Users.Select(u => u.City));
        }
        finally
        {
            Environment.SetEnvironmentVariable("ADDRBKMGR_USERS_URL", null);
        }
    }

    [Fact]
    public async Task Download_FromAnAddressThatDoesNotAnswer_ReturnsThePageToItsStart()
    {
        // A free port that nothing listens on refuses the connection at once.
        Environment.SetEnvironmentVariable("ADDRBKMGR_USERS_URL", $"http://127.0.0.1:{TestNetwork.FreePort()}/user.csv");
        try
        {
            var vm = await ArriveAsync();
            vm.DownloadFileCmd.Execute(null);
            // Download is turned off as soon as the command runs, before the failing request has
            // completed.
            Assert.False(vm.IsDownloadEnabled);
            await Until(() => vm.IsDownloadEnabled && vm.IsOpenEnabled && vm.ShowUserInstructions);
            Assert.False(vm.HasUserData || vm.IsDownloadingUserData || vm.IsConvertingUserData);
        }
        finally
        {
            Environment.SetEnvironmentVariable("ADDRBKMGR_USERS_URL", null);
        }
    }

    [Fact]
    public async Task Designer_WithAnUnreadableTemplate_KeepsItsOwn_AndAFailedSaveIsLogged()
    {
        // Text that is not JSON, so reading the template fails.
        File.WriteAllText(TemplatePath, "{ not json");
        var designer = provider.GetRequiredService<DataDesignViewModel>();
        var own = designer.DataTemplate;
        // Arriving from a thread with no synchronization context, where an escaping exception ends
        // the process as it does on the UI thread.
        await Task.Run(() => designer.OnNavigatedTo(null));
        await Until(() => LogText().Contains("DataDesigner:OnNavigatedTo Error"));
        // The failed read leaves the designer's own template object in place rather than replacing
        // it.
        Assert.Same(own, designer.DataTemplate);

        File.Delete(TemplatePath);
        // A folder at the template's path makes writing the file fail, and leaving the page must
        // log that failure.
        Directory.CreateDirectory(TemplatePath);
        await Task.Run(() => designer.OnNavigatedFrom(null));
        await Until(() => LogText().Contains("DataDesigner:OnNavigatedFrom Error"));
    }

    private string LogText()
    {
        // Returns empty while no log file exists, so Until keeps polling.
        var log = Directory.GetFiles(folder, "log*.txt").SingleOrDefault();
        if (log is null)
            return "";
        // ReadWrite sharing lets the test read while the logger still holds the file open for
        // writing.
        using var reader = new StreamReader(new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
        return reader.ReadToEnd();
    }

    [Fact]
    public async Task Designer_SavesItsTemplateOnLeaving_AndReadsItBackOnArriving()
    {
        var designer = provider.GetRequiredService<DataDesignViewModel>();
        designer.OnNavigatedTo(null);
        // Adds City after the template's default Country field, which gives the two fields checked
        // below.
        designer.SelectedCountryField = "City";
        designer.AddCountryFieldCmd.Execute(null);
        designer.DataTemplate.CountryRestrictLength = true;
        designer.OnNavigatedFrom(null);
        // Waits for the file because the save started on leaving may finish after OnNavigatedFrom
        // returns.
        await Until(() => File.Exists(TemplatePath) && File.ReadAllText(TemplatePath).Contains("\"CountryRestrictLength\":true"));

        // A new transient instance, so its values can only come from the saved file.
        var again = provider.GetRequiredService<DataDesignViewModel>();
        again.OnNavigatedTo(null);
        await Until(() => again.DataTemplate.CountryFields.Count == 2);
        Assert.Equal(["Country", "City"], again.DataTemplate.CountryFields.Select(f => f.Name));
        Assert.True(again.DataTemplate.CountryRestrictLength);
    }
}
