/*
 * Loads a list of user records from CSV, either downloaded over HTTP or picked from a local file,
 * and reshapes each record through a field template before showing the raw and converted rows side
 * by side and saving the converted ones. Navigating to the page first loads the template from a
 * JSON file under ProgramData, recreating that file from an embedded resource when it is missing
 * or unreadable. Download and open both parse into records and then call ProcessAddressBookRecord,
 * which applies the template's text replacements, builds the converted list, refills both grids
 * and updates the counts. A size estimate in whole kilobytes follows. The boolean flags switch the
 * page between its idle, downloading, converting and loaded states.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Windows.Input;

using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.WinUI.UI.Controls;
using CsvHelper;
using CsvHelper.Configuration;

using Elravik.AddrBKMgr.Models;
using Elravik.WinUI.Interfaces;
using Elravik.WinUI.Interfaces.Services;

using Microsoft.UI.Xaml.Navigation;
using Microsoft.Windows.Storage.Pickers;

namespace Elravik.AddrBKMgr.ViewModels;

public partial class AddressBookViewModel : ObservableObject, INavigationAware
{
    #region MEMBERS

    /// <summary>
    /// State flags bound by the view; the download and open handlers set them together to move the
    /// page between its idle, busy and loaded states.
    /// </summary>
    private bool hasUserData;
    private bool isDownloadEnabled;
    private bool isOpenEnabled;
    private bool isDownloadingUserData;
    private bool isConvertingUserData;

    /// <summary>
    /// Grid sources. They are replaced with new collections rather than changed in place, so each
    /// load or sort raises one property change.
    /// </summary>
    private ObservableCollection<User> users = [];
    private ObservableCollection<User> convertedUsers = [];

    /// <summary>
    /// Records as parsed from the CSV. They feed the raw grid and the counts, and are copied, not
    /// edited, by the replacement step.
    /// </summary>
    private List<User> records;
    /// <summary>
    /// Copies of records after the template's text replacements; ConvertData reads only this list.
    /// </summary>
    private List<User> recordsReplacedText;
    /// <summary>
    /// Template output, shown in the converted grid, measured by CalculateConvertedDataSize and
    /// written by OnSaveFile.
    /// </summary>
    private List<User> convertedRecords;

    /// <summary>
    /// Input size used for the DataSize text: characters of the downloaded string, or bytes of an
    /// opened file.
    /// </summary>
    private int dataLength;
    private int convertedDataSize;
    private bool showUserInstructions = true;
    private string numRecords = "0";
    private string numCountries = "0";
    private string dataSize = "0";
    /// <summary>
    /// Starting value exposed through MaxDataSize; nothing in this class changes it.
    /// </summary>
    private int maxDataSize = 12288;

    /// <summary>
    /// Stays null until ReadTemplate deserializes a non-null template, which OnNavigatedTo triggers
    /// before it enables download and open.
    /// </summary>
    private DataTemplate dataTemplate;

    /// <summary>
    /// Last column sorted in each grid, kept so its sort arrow can be cleared when another column
    /// is clicked.
    /// </summary>
    private DataGridColumn defaultUsersPreviousColumn;
    private DataGridColumn convertedUsersPreviousColumn;

    /// <summary>
    /// One client serves every download for the life of the view model.
    /// </summary>
    private readonly HttpClient client = new();

    private readonly ILocalisationService localisationService;
    private readonly ILoggingService loggingService;
    private readonly IApplicationService applicationService;

    #endregion

    #region COMMANDS

    public ICommand OpenFileCmd { get; }
    public ICommand SaveFileCmd { get; }
    public ICommand DownloadFileCmd { get; }
    public ICommand SortDefaultUsersCmd { get; }
    public ICommand SortConvertedUsersCmd { get; }

    #endregion

    #region STARTUP

    public AddressBookViewModel(ILocalisationService localisationService, ILoggingService loggingService, IApplicationService applicationService)
    {
        this.localisationService = localisationService;
        this.loggingService = loggingService;
        this.applicationService = applicationService;

        // The sort commands take the grid's column event args, whose column Tag selects the User
        // property to order by.
        OpenFileCmd = new RelayCommand(OnOpenFile);
        SaveFileCmd = new RelayCommand(OnSaveFile);
        DownloadFileCmd = new RelayCommand(OnDownloadFile);
        SortDefaultUsersCmd = new RelayCommand<DataGridColumnEventArgs>(OnSortDefaultUsers);
        SortConvertedUsersCmd = new RelayCommand<DataGridColumnEventArgs>(OnSortConvertedUsers);
    }

    #endregion

    #region EVENTS

    /// <summary>
    /// Each click flips the clicked column: no direction or descending becomes ascending, and
    /// ascending becomes descending. The previous column's arrow is then cleared, so only one
    /// column shows a direction.
    /// </summary>
    private void OnSortDefaultUsers(DataGridColumnEventArgs e)
    {
        try
        {
            var tag = e.Column.Tag as string;
            // A first click on a column has a null SortDirection and so always sorts ascending.
            if (e.Column.SortDirection is null or DataGridSortDirection.Descending)
            {
                e.Column.SortDirection = DataGridSortDirection.Ascending;
                SortDefaultUsers(tag, DataGridSortDirection.Ascending);
            }
            else
            {
                e.Column.SortDirection = DataGridSortDirection.Descending;
                SortDefaultUsers(tag, DataGridSortDirection.Descending);
            }

            // Clicking the same column twice keeps it as the previous column, so its own new
            // direction is not wiped.
            if (defaultUsersPreviousColumn != null && defaultUsersPreviousColumn != e.Column)
            {
                defaultUsersPreviousColumn.SortDirection = null;
            }
            defaultUsersPreviousColumn = e.Column;
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "AddressBook:OnSortDefaultUsers Error");
            throw;
        }
    }

    /// <summary>
    /// Same toggle and arrow handling as OnSortDefaultUsers, applied to the converted grid and its
    /// own previous-column field.
    /// </summary>
    private void OnSortConvertedUsers(DataGridColumnEventArgs e)
    {
        try
        {
            var tag = e.Column.Tag as string;
            if (e.Column.SortDirection is null or DataGridSortDirection.Descending)
            {
                e.Column.SortDirection = DataGridSortDirection.Ascending;
                SortConvertedUsers(tag, DataGridSortDirection.Ascending);
            }
            else
            {
                e.Column.SortDirection = DataGridSortDirection.Descending;
                SortConvertedUsers(tag, DataGridSortDirection.Descending);
            }

            if (convertedUsersPreviousColumn != null && convertedUsersPreviousColumn != e.Column)
            {
                convertedUsersPreviousColumn.SortDirection = null;
            }
            convertedUsersPreviousColumn = e.Column;
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "AddressBook:OnSortConvertedUsers Error");
            throw;
        }
    }

    /// <summary>
    /// Rebuilds Users from a LINQ ordering of the current rows. The records list keeps its parsed
    /// order, because the grid holds its own collection. For example, sorting Callsign ascending
    /// and clicking again yields the same rows in descending Callsign order.
    /// </summary>
    private void SortDefaultUsers(string column, DataGridSortDirection direction)
    {
        try
        {
            // Tags are matched against User property names. A tag that matches no case leaves the
            // rows as they are, while the caller has still flipped the column's arrow.
            switch (column)
            {
                case nameof(User.RadioId):
                    // OrderBy and OrderByDescending are stable, so rows with equal keys keep the
                    // order they had before the click.
                    if (direction == DataGridSortDirection.Ascending)
                        Users = new ObservableCollection<User>(Users.OrderBy(u => u.RadioId).ToList());
                    else
                        Users = new ObservableCollection<User>(Users.OrderByDescending(u => u.RadioId).ToList());
                    break;
                case nameof(User.Callsign):
                    if (direction == DataGridSortDirection.Ascending)
                        Users = new ObservableCollection<User>(Users.OrderBy(u => u.Callsign).ToList());
                    else
                        Users = new ObservableCollection<User>(Users.OrderByDescending(u => u.Callsign).ToList());
                    break;
                case nameof(User.FirstName):
                    if (direction == DataGridSortDirection.Ascending)
                        Users = new ObservableCollection<User>(Users.OrderBy(u => u.FirstName).ToList());
                    else
                        Users = new ObservableCollection<User>(Users.OrderByDescending(u => u.FirstName).ToList());
                    break;
                case nameof(User.LastName):
                    if (direction == DataGridSortDirection.Ascending)
                        Users = new ObservableCollection<User>(Users.OrderBy(u => u.LastName).ToList());
                    else
                        Users = new ObservableCollection<User>(Users.OrderByDescending(u => u.LastName).ToList());
                    break;
                case nameof(User.City):
                    if (direction == DataGridSortDirection.Ascending)
                        Users = new ObservableCollection<User>(Users.OrderBy(u => u.City).ToList());
                    else
                        Users = new ObservableCollection<User>(Users.OrderByDescending(u => u.City).ToList());
                    break;
                case nameof(User.State):
                    if (direction == DataGridSortDirection.Ascending)
                        Users = new ObservableCollection<User>(Users.OrderBy(u => u.State).ToList());
                    else
                        Users = new ObservableCollection<User>(Users.OrderByDescending(u => u.State).ToList());
                    break;
                case nameof(User.Country):
                    if (direction == DataGridSortDirection.Ascending)
                        Users = new ObservableCollection<User>(Users.OrderBy(u => u.Country).ToList());
                    else
                        Users = new ObservableCollection<User>(Users.OrderByDescending(u => u.Country).ToList());
                    break;
            }
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "AddressBook:SortDefaultUsers Error");
            throw;
        }
    }

    /// <summary>
    /// Mirror of SortDefaultUsers for the converted grid; it reorders ConvertedUsers only, so
    /// convertedRecords, which is what gets saved, keeps its conversion order.
    /// </summary>
    private void SortConvertedUsers(string column, DataGridSortDirection direction)
    {
        try
        {
            switch (column)
            {
                case nameof(User.RadioId):
                    if (direction == DataGridSortDirection.Ascending)
                        ConvertedUsers = new ObservableCollection<User>(ConvertedUsers.OrderBy(u => u.RadioId).ToList());
                    else
                        ConvertedUsers = new ObservableCollection<User>(ConvertedUsers.OrderByDescending(u => u.RadioId).ToList());
                    break;
                case nameof(User.Callsign):
                    if (direction == DataGridSortDirection.Ascending)
                        ConvertedUsers = new ObservableCollection<User>(ConvertedUsers.OrderBy(u => u.Callsign).ToList());
                    else
                        ConvertedUsers = new ObservableCollection<User>(ConvertedUsers.OrderByDescending(u => u.Callsign).ToList());
                    break;
                case nameof(User.FirstName):
                    if (direction == DataGridSortDirection.Ascending)
                        ConvertedUsers = new ObservableCollection<User>(ConvertedUsers.OrderBy(u => u.FirstName).ToList());
                    else
                        ConvertedUsers = new ObservableCollection<User>(ConvertedUsers.OrderByDescending(u => u.FirstName).ToList());
                    break;
                case nameof(User.LastName):
                    if (direction == DataGridSortDirection.Ascending)
                        ConvertedUsers = new ObservableCollection<User>(ConvertedUsers.OrderBy(u => u.LastName).ToList());
                    else
                        ConvertedUsers = new ObservableCollection<User>(ConvertedUsers.OrderByDescending(u => u.LastName).ToList());
                    break;
                case nameof(User.City):
                    if (direction == DataGridSortDirection.Ascending)
                        ConvertedUsers = new ObservableCollection<User>(ConvertedUsers.OrderBy(u => u.City).ToList());
                    else
                        ConvertedUsers = new ObservableCollection<User>(ConvertedUsers.OrderByDescending(u => u.City).ToList());
                    break;
                case nameof(User.State):
                    if (direction == DataGridSortDirection.Ascending)
                        ConvertedUsers = new ObservableCollection<User>(ConvertedUsers.OrderBy(u => u.State).ToList());
                    else
                        ConvertedUsers = new ObservableCollection<User>(ConvertedUsers.OrderByDescending(u => u.State).ToList());
                    break;
                case nameof(User.Country):
                    if (direction == DataGridSortDirection.Ascending)
                        ConvertedUsers = new ObservableCollection<User>(ConvertedUsers.OrderBy(u => u.Country).ToList());
                    else
                        ConvertedUsers = new ObservableCollection<User>(ConvertedUsers.OrderByDescending(u => u.Country).ToList());
                    break;
            }
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "AddressBook:SortConvertedUsers Error");
            throw;
        }
    }

    /// <summary>
    /// Ensures a template is loaded. If the file exists and parses, it is used as is. If it exists
    /// but fails to read, it is overwritten with the embedded default and read again. If it is
    /// missing, the default is written and read, and on failure it is written once more.
    /// </summary>
    private async Task LoadDataTemplate()
    {
        try
        {
            var filePath = System.IO.Path.Combine(@"C:\\ProgramData\Elravik\AddrBkMgr", "template.tpl");
            if (System.IO.File.Exists(filePath))
            {
                // ReadTemplate reports failure only through its return value, so this check is
                // what triggers the restore.
                if (!await ReadTemplate())
                {
                    await ExportDefaultTemplate();
                    await ReadTemplate();
                    return;
                }
            }
            else
            {
                // A missing file is created from the embedded default before the first read.
                await ExportDefaultTemplate();
                if (!await ReadTemplate())
                {
                    await ExportDefaultTemplate();
                }
            }
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "AddressBook:LoadDataTemplate Error");
            throw;
        }
    }

    /// <summary>
    /// Copies the embedded template resource out to the ProgramData file, overwriting any existing
    /// copy. StreamWriter does not create folders, so the target directory must already exist; any
    /// error is logged and rethrown to LoadDataTemplate.
    /// </summary>
    private async Task ExportDefaultTemplate()
    {
        try
        {
            var assembly = System.Reflection.Assembly.GetExecutingAssembly();
            var resourceName = "Elravik.AddrBKMgr.Resources.template.tpl";
            string resourcesText = "";

            // The resource is read fully as text and then written in one call, so the file holds
            // exactly the embedded content.
            using (Stream? stream = assembly.GetManifestResourceStream(resourceName))
            using (StreamReader reader = new StreamReader(stream))
            {
                resourcesText = reader.ReadToEnd();
            }

            using (StreamWriter outputFile = new StreamWriter(
            System.IO.Path.Combine(@"C:\\ProgramData\Elravik\AddrBkMgr", "template.tpl")))
            {
                await outputFile.WriteAsync(resourcesText);
            }
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "AddressBook:ExportDefaultTemplate Error");
            throw;
        }
    }

    /// <summary>
    /// Reads and deserializes the template file. It returns false only when reading or JSON parsing
    /// throws, and true otherwise, even when the JSON is the literal null.
    /// </summary>
    private async Task<bool> ReadTemplate()
    {
        try
        {
            var text = await System.IO.File.ReadAllTextAsync(System.IO.Path.Combine(@"C:\\ProgramData\Elravik\AddrBkMgr", "template.tpl"));
            // A null result from the deserializer leaves any earlier dataTemplate in place.
            var template = JsonSerializer.Deserialize<DataTemplate>(text);
            if (template != null)
            {
                dataTemplate = template;
            }
            return true;
        }
        catch (Exception ex)
        {
            // Errors are logged and turned into false here rather than rethrown, so
            // LoadDataTemplate can fall back to the embedded default.
            loggingService.LogError(ex, "AddressBook:ReadTemplate Error");
            return false;
        }
    }

    /// <summary>
    /// Downloads the CSV as a single string, parses it and runs the template pipeline. Failures are
    /// logged and the page is reset through ReturnToStart rather than rethrown, which matters
    /// because this is an async void handler.
    /// </summary>
    private async void OnDownloadFile()
    {
        try
        {
            // Clearing HasUserData and disabling both buttons at the start keeps a second download
            // or open from starting while this one runs.
            HasUserData = false;
            IsDownloadEnabled = false;
            IsOpenEnabled = false;
            IsConvertingUserData = false;
            IsDownloadingUserData = true;
            ShowUserInstructions = false;

            // ADDRBKMGR_USERS_URL points the download elsewhere, e.g. at a server on this machine.
            var response = await client.GetStringAsync(Environment.GetEnvironmentVariable("ADDRBKMGR_USERS_URL") ?? "https://radioid.net/static/user.csv");
            // dataLength counts the characters of the string rather than bytes, so multi-byte text
            // shows a smaller DataSize than the file it came from.
            dataLength = response.Length; IsDownloadingUserData = false;
            IsConvertingUserData = true;
            // Nulling both callbacks stops CsvHelper from throwing when headers do not match User
            // or columns are missing; unmatched fields are left at their defaults.
            CsvConfiguration config = new(CultureInfo.InvariantCulture)
            {
                HeaderValidated = null,
                MissingFieldFound = null
            };
            using (TextReader reader = new StringReader(response))
            using (var csv = new CsvReader(reader, config))
            {
                // All rows are materialized before processing, since the later steps walk records
                // more than once.
                records = await csv.GetRecordsAsync<User>().ToListAsync();
                await ProcessAddressBookRecord();
            }

            // The estimate reads convertedRecords, so it must run after ProcessAddressBookRecord
            // has filled that list.
            ConvertedDataSize = CalculateConvertedDataSize();

            IsDownloadingUserData = false;
            IsConvertingUserData = false;

            // The converted grid is only shown when conversion produced at least one row; an empty
            // download leaves HasUserData false.
            if (convertedRecords != null && convertedRecords.Count > 0)
            {
                HasUserData = true;
            }

            IsDownloadEnabled = true;
            IsOpenEnabled = true;
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "AddressBook:OnNavigatedTo Error");
            ReturnToStart();
        }
    }

    /// <summary>
    /// Writes the converted records, not the originals. A picked name without a ".csv" ending,
    /// compared case-insensitively, gets one appended. Failures are logged and not rethrown, like
    /// those of the download and open handlers.
    /// </summary>
    private async void OnSaveFile()
    {
        try
        {
            // The picker is tied to the startup window through its AppWindow id.
            var picker = new FileSavePicker(applicationService.StartupWindow.AppWindow.Id)
            {
                SuggestedStartLocation = PickerLocationId.DocumentsLibrary,
                FileTypeChoices =
                {
                    { "csv Files", new List<string> { ".csv" } }
                }
            };

            var result = await picker.PickSaveFileAsync();

            if (result != null)
            {
                var path = result.Path;

                // Only the ending is lowered for the check; the path written keeps the user's
                // casing.
                if (!path.ToLower().EndsWith(".csv"))
                {
                    path += ".csv";
                }

                // Passing false overwrites an existing file instead of appending to it.
                using (StreamWriter writer = new StreamWriter(path, false))
                using (CsvWriter csv = new CsvWriter(writer, CultureInfo.InvariantCulture))
                {
                    csv.WriteRecords(convertedRecords);
                }
            }
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "AddressBook:OnSaveFile Error");
        }
    }

    /// <summary>
    /// After a failed download or open the page returns to its starting state, so the user can try
    /// again.
    /// </summary>
    private void ReturnToStart()
    {
        IsDownloadingUserData = false;
        IsConvertingUserData = false;
        ShowUserInstructions = true;
        IsDownloadEnabled = true;
        IsOpenEnabled = true;
    }

    /// <summary>
    /// Loads a user-picked CSV and runs the same pipeline as the download. A cancelled picker
    /// returns null and changes nothing. This path uses CsvHelper's default configuration, so
    /// header validation and missing-field checks stay on, unlike the download path, and such
    /// errors reach the catch and ReturnToStart.
    /// </summary>
    private async void OnOpenFile()
    {
        try
        {
            var picker = new FileOpenPicker(applicationService.StartupWindow.AppWindow.Id)
            {
                ViewMode = PickerViewMode.List,
                SuggestedStartLocation = PickerLocationId.DocumentsLibrary,
                FileTypeFilter = { ".csv" }
            };

            var result = await picker.PickSingleFileAsync();

            // The busy flags are set only after a file is chosen, so cancelling leaves the page as
            // it was.
            if (result != null)
            {
                HasUserData = false;
                IsDownloadEnabled = false;
                IsDownloadingUserData = false;
                IsConvertingUserData = true;
                IsOpenEnabled = false;
                ShowUserInstructions = false;

                // The file's byte length feeds DataSize, whereas the download path uses a
                // character count.
                FileInfo info = new(result.Path);
                dataLength = (int)info.Length;

                using (var responseStream = new StreamReader(result.Path))
                using (var csv = new CsvReader(responseStream, CultureInfo.InvariantCulture))
                {
                    records = await csv.GetRecordsAsync<User>().ToListAsync();
                    await ProcessAddressBookRecord();
                }

                ConvertedDataSize = CalculateConvertedDataSize();

                // Unlike the download path, HasUserData becomes true even when the file yields no
                // rows.
                IsConvertingUserData = false;

                HasUserData = true;
                IsDownloadEnabled = true;
                IsOpenEnabled = true;
            }
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "AddressBook:OnOpenFile Error");
            ReturnToStart();
        }
    }

    #endregion

    #region PROPERTIES

    /// <summary>
    /// SetProperty raises PropertyChanged only when the new collection is a different reference,
    /// which is always the case after a sort or load, so the grid rebinds each time.
    /// </summary>
    public ObservableCollection<User> Users
    {
        get => users;
        set => SetProperty(ref users, value);
    }

    public ObservableCollection<User> ConvertedUsers
    {
        get => convertedUsers;
        set => SetProperty(ref convertedUsers, value);
    }

    /// <summary>
    /// Gates the grids and save action. The download and open handlers set it to false before work
    /// begins and set it back after success.
    /// </summary>
    public bool HasUserData
    {
        get => hasUserData;
        set => SetProperty(ref hasUserData, value);
    }

    public bool IsDownloadEnabled
    {
        get => isDownloadEnabled;
        set => SetProperty(ref isDownloadEnabled, value);
    }

    public bool IsOpenEnabled
    {
        get => isOpenEnabled;
        set => SetProperty(ref isOpenEnabled, value);
    }

    public bool IsDownloadingUserData
    {
        get => isDownloadingUserData;
        set => SetProperty(ref isDownloadingUserData, value);
    }

    public bool IsConvertingUserData
    {
        get => isConvertingUserData;
        set => SetProperty(ref isConvertingUserData, value);
    }

    public bool ShowUserInstructions
    {
        get => showUserInstructions;
        set => SetProperty(ref showUserInstructions, value);
    }

    public string NumRecords
    {
        get => numRecords;
        set => SetProperty(ref numRecords, value);
    }

    public string NumCountries
    {
        get => numCountries;
        set => SetProperty(ref numCountries, value);
    }

    public string DataSize
    {
        get => dataSize;
        set => SetProperty(ref dataSize, value);
    }

    /// <summary>
    /// Bound for the view; it holds the starting value set on its field and no code here assigns
    /// it.
    /// </summary>
    public int MaxDataSize
    {
        get => maxDataSize;
        set => SetProperty(ref maxDataSize, value);
    }

    /// <summary>
    /// Whole kilobytes returned by CalculateConvertedDataSize, with 0 when that estimate failed.
    /// </summary>
    public int ConvertedDataSize
    {
        get => convertedDataSize;
        set => SetProperty(ref convertedDataSize, value);
    }

    #endregion

    /// <summary>
    /// Runs the pipeline in a fixed order. Replacement must come before ConvertData because
    /// conversion reads recordsReplacedText, and the grids and counts are filled last from the
    /// finished lists. Errors are logged and rethrown to the download or open handler.
    /// </summary>
    private async Task ProcessAddressBookRecord()
    {
        try
        {
            // The replacement and conversion loops run on the thread pool through Task.Run; the
            // awaits return here before the bound properties are set.
            var rt = await ReplaceDataTextValues();
            recordsReplacedText = [.. rt];

            // The spread copies the returned list into a new list before it is stored.
            var con = await ConvertData();
            convertedRecords = [.. con];

            // Users shows the raw parsed records and ConvertedUsers the template output, so both
            // stages are visible side by side.
            CreateSampleData();
            CreateSampleConvertedData();
            DataInformation();
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "AddressBook:ProcessAddressBookRecord Error");
            throw;
        }
    }

    /// <summary>
    /// Builds a fresh User for each parsed record with its seven fields copied, then applies the
    /// template's replacement rules to the copies, so records and the raw grid keep the original
    /// text.
    /// </summary>
    private Task<List<User>> ReplaceDataTextValues()
    {
        return Task.Run(() =>
        {
            try
            {
                List<User> replaceTextRecords = [];
                foreach (var item in records)
                {
                    // Copying into new objects is what shields records from the in-place edits
                    // below.
                    User replaceTextRecord = new()
                    {
                        RadioId = item.RadioId,
                        Callsign = item.Callsign,
                        City = item.City,
                        Country = item.Country,
                        FirstName = item.FirstName,
                        LastName = item.LastName,
                        State = item.State,
                    };
                    replaceTextRecords.Add(replaceTextRecord);
                }
                // Every rule is applied to every record; a template with no ReplaceStrings returns
                // plain copies.
                foreach (var item in replaceTextRecords)
                {
                    if (dataTemplate.ReplaceStrings != null)
                    {
                        // Rules run in template order against the same value, so a later rule sees
                        // the output of earlier ones. Rules with any null part or an empty Text are
                        // ignored, and so are fields whose current value is null.
                        foreach (var rep in dataTemplate.ReplaceStrings)
                        {
                            if (rep != null && !string.IsNullOrEmpty(rep.Text) && rep.ReplaceText != null && rep.Field != null)
                            {
                                if (item[rep.Field] != null)
                                {
                                    item[rep.Field] = item[rep.Field].Replace(rep.Text, rep.ReplaceText);
                                }
                            }
                        }
                    }
                }

                return replaceTextRecords;
            }
            catch (Exception ex)
            {
                loggingService.LogError(ex, "AddressBook:ReplaceDataTextValues Error");
                throw;
            }
        });
    }

    /// <summary>
    /// Puts the same User instances from records into a new collection and assigns it to Users in
    /// one step, replacing the grid's source rather than adding rows to the old one.
    /// </summary>
    private void CreateSampleData()
    {
        try
        {
            ObservableCollection<User> users = [];
            foreach (var record in records)
            {
                users.Add(record);
            }

            Users = users;
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "AddressBook:CreateSampleData Error");
            throw;
        }
    }

    /// <summary>
    /// Builds one output User per replaced record, field by field, as the template directs. Each
    /// output field joins the named source fields, with the separator after each one, removes one
    /// trailing separator and trims. For example, sources FirstName and LastName with separator " "
    /// give "Ann " then "Ann Lee ", and then "Ann Lee". A field with no sources stays null. Runs on
    /// the thread pool; errors are logged and rethrown.
    /// </summary>
    private Task<List<User>> ConvertData()
    {
        return Task.Run(() =>
        {
            try
            {
                List<User> convertedRecords = [];
                foreach (var radioRecord in recordsReplacedText)
                {
                    // Every output field starts null. Appending to null in C# yields just the
                    // appended text, so the first source needs no special case.
                    User newRecord = new();

                    //RadioID
                    var sep = dataTemplate.RadioIdFieldSeperator;
                    // Source names are resolved through User's string indexer, so a template may
                    // fill any output field from any input field, in template order.
                    foreach (var item in dataTemplate.RadioIdFields)
                    {
                        newRecord.RadioId = newRecord.RadioId + radioRecord[item.Name] + sep;
                    }
                    // Only the one separator appended after the last source is removed. An empty
                    // separator matches EndsWith and removes nothing.
                    if (newRecord.RadioId != null && newRecord.RadioId.EndsWith(sep))
                    { newRecord.RadioId = newRecord.RadioId.Substring(0, newRecord.RadioId.Length - sep.Length); }
                    // Trimming comes after the separator is removed, so whitespace left by empty
                    // source values at either end disappears.
                    newRecord.RadioId = newRecord.RadioId?.Trim();

                    //CALLSIGN
                    sep = dataTemplate.CallsignFieldSeperator;
                    foreach (var item in dataTemplate.CallsignFields)
                    {
                        newRecord.Callsign = newRecord.Callsign + radioRecord[item.Name] + sep;
                    }
                    if (newRecord.Callsign != null && newRecord.Callsign.EndsWith(sep))
                    { newRecord.Callsign = newRecord.Callsign.Substring(0, newRecord.Callsign.Length - sep.Length); }
                    newRecord.Callsign = newRecord.Callsign?.Trim();

                    //FIRSTNAME
                    sep = dataTemplate.FirstNameFieldSeperator;
                    foreach (var item in dataTemplate.FirstNameFields)
                    {
                        newRecord.FirstName = newRecord.FirstName + radioRecord[item.Name] + sep;
                    }
                    if (newRecord.FirstName != null && newRecord.FirstName.EndsWith(sep))
                    { newRecord.FirstName = newRecord.FirstName.Substring(0, newRecord.FirstName.Length - sep.Length); }
                    newRecord.FirstName = newRecord.FirstName?.Trim();
                    // Truncation keeps MaxLength characters. The ellipsis is added afterwards, so
                    // a truncated value is MaxLength + 3 long. For example, with a maximum of 5,
                    // "Alexander" becomes "Alexa...". Values at or under the limit, and a value
                    // left null by a template without source fields, are left alone.
                    if (dataTemplate.FirstNameRestrictLength && newRecord.FirstName?.Length > dataTemplate.FirstNameMaxLength)
                    {
                        newRecord.FirstName = newRecord.FirstName.Substring(0, dataTemplate.FirstNameMaxLength);
                        if (dataTemplate.FirstNameIncludeEllipsis)
                        {
                            newRecord.FirstName += "...";
                        }
                    }

                    //LASTNAME
                    sep = dataTemplate.LastNameFieldSeperator;
                    foreach (var item in dataTemplate.LastNameFields)
                    {
                        newRecord.LastName = newRecord.LastName + radioRecord[item.Name] + sep;
                    }
                    if (newRecord.LastName != null && newRecord.LastName.EndsWith(sep))
                    { newRecord.LastName = newRecord.LastName.Substring(0, newRecord.LastName.Length - sep.Length); }
                    newRecord.LastName = newRecord.LastName?.Trim();
                    // Same truncation rule as FirstName, using the last-name limits. RadioId and
                    // Callsign have no length limit.
                    if (dataTemplate.LastNameRestrictLength && newRecord.LastName?.Length > dataTemplate.LastNameMaxLength)
                    {
                        newRecord.LastName = newRecord.LastName.Substring(0, dataTemplate.LastNameMaxLength);
                        if (dataTemplate.LastNameIncludeEllipsis)
                        {
                            newRecord.LastName += "...";
                        }
                    }

                    //CITY
                    sep = dataTemplate.CityFieldSeperator;
                    foreach (var item in dataTemplate.CityFields)
                    {
                        newRecord.City = newRecord.City + radioRecord[item.Name] + sep;
                    }
                    if (newRecord.City != null && newRecord.City.EndsWith(sep))
                    { newRecord.City = newRecord.City.Substring(0, newRecord.City.Length - sep.Length); }
                    newRecord.City = newRecord.City?.Trim();
                    // City and the State and Country blocks below follow the same join, strip,
                    // trim and truncate steps with their own template settings.
                    if (dataTemplate.CityRestrictLength && newRecord.City?.Length > dataTemplate.CityMaxLength)
                    {
                        newRecord.City = newRecord.City.Substring(0, dataTemplate.CityMaxLength);
                        if (dataTemplate.CityIncludeEllipsis)
                        {
                            newRecord.City += "...";
                        }
                    }

                    //STATE
                    sep = dataTemplate.StateFieldSeperator;
                    foreach (var item in dataTemplate.StateFields)
                    {
                        newRecord.State = newRecord.State + radioRecord[item.Name] + sep;
                    }
                    if (newRecord.State != null && newRecord.State.EndsWith(sep))
                    { newRecord.State = newRecord.State.Substring(0, newRecord.State.Length - sep.Length); }
                    newRecord.State = newRecord.State?.Trim();
                    if (dataTemplate.StateRestrictLength && newRecord.State?.Length > dataTemplate.StateMaxLength)
                    {
                        newRecord.State = newRecord.State.Substring(0, dataTemplate.StateMaxLength);
                        if (dataTemplate.StateIncludeEllipsis)
                        {
                            newRecord.State += "...";
                        }
                    }

                    //COUNTRY
                    sep = dataTemplate.CountryFieldSeperator;
                    foreach (var item in dataTemplate.CountryFields)
                    {
                        newRecord.Country = newRecord.Country + radioRecord[item.Name] + sep;
                    }
                    if (newRecord.Country != null && newRecord.Country.EndsWith(sep))
                    { newRecord.Country = newRecord.Country.Substring(0, newRecord.Country.Length - sep.Length); }
                    newRecord.Country = newRecord.Country?.Trim();
                    if (dataTemplate.CountryRestrictLength && newRecord.Country?.Length > dataTemplate.CountryMaxLength)
                    {
                        newRecord.Country = newRecord.Country.Substring(0, dataTemplate.CountryMaxLength);
                        if (dataTemplate.CountryIncludeEllipsis)
                        {
                            newRecord.Country += "...";
                        }
                    }
                    // Output keeps input order, one converted row per replaced record.
                    convertedRecords.Add(newRecord);
                }

                return convertedRecords;
            }
            catch (Exception ex)
            {
                loggingService.LogError(ex, "AddressBook:ConvertData Error");
                throw;
            }
        });


    }

    /// <summary>
    /// Fills the converted grid with the same User instances held in convertedRecords. Sorting that
    /// grid later replaces the collection but not the list that OnSaveFile writes.
    /// </summary>
    private void CreateSampleConvertedData()
    {
        try
        {
            ObservableCollection<User> users = [];
            foreach (var record in convertedRecords)
            {
                users.Add(record);
            }

            ConvertedUsers = users;
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "AddressBook:CreateSampleConvertedData Error");
            throw;
        }
    }

    /// <summary>
    /// Counts come from the raw records, not the converted ones. The "n0" and "n2" formats use the
    /// current culture's group and decimal separators.
    /// </summary>
    private void DataInformation()
    {
        try
        {
            NumRecords = records.Count.ToString("n0");
            // Countries are grouped by their exact string, so values that differ in case or
            // spacing count separately and null forms its own group.
            NumCountries = records.GroupBy(r => r.Country).ToList().Count.ToString("n0");
            // Bytes are divided by 1024 twice. For example, a dataLength of 5,242,880 gives
            // "5.00MB".
            DataSize = ((float)dataLength / 1024 / 1024).ToString("n2") + "MB";
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "AddressBook:DataInformation Error");
            throw;
        }
    }

    /// <summary>
    /// Loads the template before it enables download and open, so neither action can run on a page
    /// that was never given a template.
    /// </summary>
    public async void OnNavigatedTo(NavigationEventArgs e)
    {
        try
        {
            await LoadDataTemplate();

            IsDownloadEnabled = true;
            IsOpenEnabled = true;
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "AddressBook:OnNavigatedTo Error");
            throw;
        }
    }

    /// <summary>
    /// Estimates the size of the converted data in whole kilobytes. The records are written to CSV
    /// in memory, the header and trailing empty split entry are skipped, and each row is cut to the
    /// text before its sixth comma. The UTF-8 byte count of the result, capped at 29360124, plus 4,
    /// is rounded up to 1024-byte units. Any exception is logged and yields 0.
    /// </summary>
    private int CalculateConvertedDataSize()
    {
        try
        {
            string response = "";

            // The reader and writer share one MemoryStream. The writer must be flushed and the
            // position reset before reading, or the reader gets nothing.
            using (MemoryStream stream = new MemoryStream())
            using (StreamReader reader = new(stream, Encoding.UTF8))
            using (StreamWriter writer = new(stream, Encoding.UTF8))
            using (CsvWriter csv = new(writer, CultureInfo.InvariantCulture, false))
            {
                csv.WriteRecords(convertedRecords);
                writer.Flush();
                stream.Position = 0;
                response = reader.ReadToEnd();
            }
            // Splitting on CRLF leaves an empty last entry when the text ends with a line break,
            // which the loop's upper bound skips. Index 0 is the header row.
            string[] allrecords = response.Split(["\r\n"], StringSplitOptions.None);
            StringBuilder sbChars = new();
            // Each data row adds at most one line to the builder; a row that never reaches six
            // commas within the scanned characters adds nothing.
            for (int i = 1; i < allrecords.Length - 1; i++)
            {
                int commaCount = 0;
                // Commas inside quoted values are counted too, since the scan does not track
                // quoting.
                for (int j = 0; j < 200; j++)
                {
                    if (allrecords[i][j] == ',')
                    {
                        commaCount++;
                    }
                    if (commaCount == 6)
                    {
                        // The kept prefix is the first six columns without the sixth comma. For
                        // example, "1,A,B,C,D,E,F" becomes "1,A,B,C,D,E" followed by a single "\n"
                        // instead of CRLF.
                        sbChars.Append(allrecords[i].Substring(0, j) + "\n");
                        break;
                    }
                }
            }

            var words = sbChars.ToString();
            // The measure is in UTF-8 bytes, so non-ASCII characters count as more than one.
            byte[] buffer = Encoding.UTF8.GetBytes(words);
            int bufferLength = buffer.Length;
            // The cap bounds the result at (29360124 + 4) / 1024, which is 28672 kilobytes.
            if (bufferLength > 29360124)
                bufferLength = 29360124;

            // Ceiling division: a buffer of 2044 bytes gives 2048, exactly 2 KB, while 2045 bytes
            // gives 2049, which rounds up to 3 KB.
            int fullKBs = (bufferLength + 4) / 1024;
            if ((bufferLength + 4) % 1024 != 0)
                fullKBs++;

            return fullKBs;
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "AddressBook:OnNavigatedTo Error");
            return 0;
        }
    }

    /// <summary>
    /// Leaving the page releases nothing, so the loaded records, grids and template remain on this
    /// view model.
    /// </summary>
    public void OnNavigatedFrom(NavigationEventArgs e)
    {

    }
    public void OnNavigatingFrom(NavigatingCancelEventArgs e)
    {

    }
}
