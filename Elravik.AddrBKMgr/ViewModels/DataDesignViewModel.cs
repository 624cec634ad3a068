/*
 * View model for a page where the user builds a data template by choosing, for first name, last
 * name, city, state and country, which source columns feed that value, plus a list of text
 * replacements. The constructor seeds seven column names, defaults each selection to its matching
 * column, and fills the length and separator pick lists. Add commands append a DataField named
 * after the current selection to the matching template list, and delete commands remove the
 * DataField passed in from the view. Arriving on the page reads the saved template from
 * template.tpl and replaces DataTemplate with it. Leaving the page writes the current template
 * back as JSON.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Elravik.AddrBKMgr.Models;
using Elravik.WinUI.Interfaces;
using Elravik.WinUI.Interfaces.Services;
using Microsoft.UI.Xaml.Navigation;
using System.Collections.ObjectModel;
using System.Text.Json;
using System.Windows.Input;

namespace Elravik.AddrBKMgr.ViewModels;

public class DataDesignViewModel : ObservableObject, INavigationAware
{
    /// <summary>
    /// Initialised inline so the constructor can add the column names straight away; these are the
    /// choices offered for every selection and for new replacement entries.
    /// </summary>
    private ObservableCollection<string> dataFields = new();
    public ObservableCollection<string> DataFields
    {
        get => dataFields;
        set => SetProperty(ref dataFields, value);
    }

    private string selectedFirstnameField;
    private string selectedLastnameField;
    private string selectedCityField;
    private string selectedStateField;
    private string selectedCountryField;

    /// <summary>
    /// Holds the selectable maximum lengths; the constructor fills it with 5 through 29.
    /// </summary>
    private ObservableCollection<int> maxLength;

    /// <summary>
    /// LoadTemplate swaps in a whole new instance, so views must bind through this property rather
    /// than keep the old template's lists.
    /// </summary>
    private DataTemplate dataTemplate;
    private ReplaceValue selectedReplaceText;
    private bool isDeleteEnabled;
    private ObservableCollection<string> fieldSeperators;

    public ObservableCollection<int> MaxLength
    {
        get => maxLength;
        set => SetProperty(ref maxLength, value);
    }
    public DataTemplate DataTemplate
    {
        get => dataTemplate;
        set => SetProperty(ref dataTemplate, value);
    }

    public string SelectedFirstnameField
    {
        get => selectedFirstnameField;
        set => SetProperty(ref selectedFirstnameField, value);
    }

    public string SelectedLastnameField
    {
        get => selectedLastnameField;
        set => SetProperty(ref selectedLastnameField, value);
    }

    public string SelectedCityField
    {
        get => selectedCityField;
        set => SetProperty(ref selectedCityField, value);
    }

    public string SelectedStateField
    {
        get => selectedStateField;
        set => SetProperty(ref selectedStateField, value);
    }
    public string SelectedCountryField
    {
        get => selectedCountryField;
        set => SetProperty(ref selectedCountryField, value);
    }

    public ReplaceValue SelectedReplaceText
    {
        get => selectedReplaceText;
        // IsDeleteEnabled is set before the selection is stored, so the delete button's state
        // follows whether any replacement entry is selected.
        set
        {
            if (value == null)
            {
                IsDeleteEnabled = false;
            }
            else
            {
                IsDeleteEnabled = true;
            }

            SetProperty(ref selectedReplaceText, value);
        }
    }
    public bool IsDeleteEnabled
    {
        get => isDeleteEnabled;
        set => SetProperty(ref isDeleteEnabled, value);
    }

    public ObservableCollection<string> FieldSeperators
    {
        get => fieldSeperators;
        set => SetProperty(ref fieldSeperators, value);
    }

    #region [ COMMANDS ]

    /// <summary>
    /// The add commands take no parameter and read the matching Selected…Field property; the delete
    /// commands take the DataField to remove as their command parameter.
    /// </summary>
    public ICommand AddFirstNameFieldCmd { get; }
    public ICommand AddLastNameFieldCmd { get; }
    public ICommand AddCityFieldCmd { get; }
    public ICommand AddStateFieldCmd { get; }
    public ICommand AddCountryFieldCmd { get; }
    public ICommand DelFirstNameFieldCmd { get; }
    public ICommand DelLastNameFieldCmd { get; }
    public ICommand DelCityFieldCmd { get; }
    public ICommand DelStateFieldCmd { get; }
    public ICommand DelCountryFieldCmd { get; }

    public ICommand AddReplaceTextCmd { get; }
    public ICommand DeleteReplaceTextCmd { get; }

    #endregion [ COMMANDS ]

    private readonly ILoggingService loggingService;

    public DataDesignViewModel(ILoggingService loggingService)
    {
        this.loggingService = loggingService;

        // The order matters: the default selections below pick these entries by index, 2 through
        // 6.
        DataFields.Add("RadioId");
        DataFields.Add("Callsign");
        DataFields.Add("FirstName");
        DataFields.Add("LastName");
        DataFields.Add("City");
        DataFields.Add("State");
        DataFields.Add("Country");

        AddFirstNameFieldCmd = new RelayCommand(OnAddFirstNameField);
        AddLastNameFieldCmd = new RelayCommand(OnAddLastNameField);
        AddCityFieldCmd = new RelayCommand(OnAddCityField);
        AddStateFieldCmd = new RelayCommand(OnAddStateField);
        AddCountryFieldCmd = new RelayCommand(OnAddCountryField);

        DelFirstNameFieldCmd = new RelayCommand<DataField>(OnDelFirstNameField);
        DelLastNameFieldCmd = new RelayCommand<DataField>(OnDelLastNameField);
        DelCityFieldCmd = new RelayCommand<DataField>(OnDelCityField);
        DelStateFieldCmd = new RelayCommand<DataField>(OnDelStateField);
        DelCountryFieldCmd = new RelayCommand<DataField>(OnDelCountryField);
        AddReplaceTextCmd = new RelayCommand(OnAddReplaceText);
        DeleteReplaceTextCmd = new RelayCommand(OnDeleteReplaceText);

        // Created here so there is a template to add to even when no saved file exists or loading
        // fails.
        DataTemplate = new DataTemplate();
        // With the seeded list, index 2 is "FirstName", 3 "LastName", and so on up to 6 "Country".
        SelectedFirstnameField = DataFields[2];
        SelectedLastnameField = DataFields[3];
        SelectedCityField = DataFields[4];
        SelectedStateField = DataFields[5];
        SelectedCountryField = DataFields[6];

        MaxLength = new ObservableCollection<int>();
        // The bound is exclusive, so 25 values are added: 5, 6, … 29.
        for (int i = 5; i < 30; i++)
        {
            MaxLength.Add(i);
        }

        FieldSeperators = new ObservableCollection<string>();
        FieldSeperators.Add(" ");
        FieldSeperators.Add(":");
        FieldSeperators.Add("-");
        FieldSeperators.Add("|");
    }

    #region [ ADD/DELETE ]

    // DATA FIELDS
    private void OnDeleteReplaceText()
    {
        try
        {
            // With nothing selected the command does nothing.
            if (SelectedReplaceText == null)
            {
                return;
            }

            DataTemplate.ReplaceStrings.Remove(SelectedReplaceText);
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "DataDesigner:OnDeleteReplaceText Error");
            throw;
        }
    }

    private void OnAddReplaceText()
    {
        try
        {
            // A new entry starts with its Field set to the first column name, "RadioId" with the
            // seeded list, or null if DataFields were empty.
            DataTemplate.ReplaceStrings.Add(new ReplaceValue
            {
                Field = DataFields.FirstOrDefault()
            });
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "DataDesigner:OnAddReplaceText Error");
            throw;
        }
    }

    private void OnAddFirstNameField()
    {
        try
        {
            // There is no duplicate check, so the same column name can be added to a list more
            // than once.
            DataTemplate.FirstNameFields.Add(new DataField
            {
                Name = SelectedFirstnameField
            });
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "DataDesigner:OnAddFirstNameField Error");
            throw;
        }
    }

    private void OnAddLastNameField()
    {
        try
        {
            DataTemplate.LastNameFields.Add(new DataField
            {
                Name = SelectedLastnameField
            });
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "DataDesigner:OnAddLastNameField Error");
            throw;
        }
    }

    private void OnAddCityField()
    {
        try
        {
            DataTemplate.CityFields.Add(new DataField
            {
                Name = SelectedCityField
            });
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "DataDesigner:OnAddCityField Error");
            throw;
        }
    }

    private void OnAddStateField()
    {
        try
        {
            DataTemplate.StateFields.Add(new DataField
            {
                Name = SelectedStateField
            });
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "DataDesigner:OnAddStateField Error");
            throw;
        }
    }

    private void OnAddCountryField()
    {
        try
        {
            DataTemplate.CountryFields.Add(new DataField
            {
                Name = SelectedCountryField
            });
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "DataDesigner:OnAddCountryField Error");
            throw;
        }
    }

    // DELETE
    private void OnDelFirstNameField(DataField field)
    {
        try
        {
            // Finds the entry in the first-name list that matches the DataField sent by the view,
            // then removes that entry from the list.
            DataField item = DataTemplate.FirstNameFields.First(f => f == field);
            if (item == null)
            {
                return;
            }

            DataTemplate.FirstNameFields.Remove(item);
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "DataDesigner:OnDelFirstNameField Error");
            throw;
        }
    }

    /// <summary>
    /// Same lookup of the chosen entry as OnDelFirstNameField, applied to the last-name list.
    /// </summary>
    private void OnDelLastNameField(DataField field)
    {
        try
        {
            DataField item = DataTemplate.LastNameFields.First(f => f == field);
            if (item == null)
            {
                return;
            }

            DataTemplate.LastNameFields.Remove(item);
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "DataDesigner:OnDelLastNameField Error");
            throw;
        }
    }

    /// <summary>
    /// Same lookup of the chosen entry as OnDelFirstNameField, applied to the city list.
    /// </summary>
    private void OnDelCityField(DataField field)
    {
        try
        {
            DataField item = DataTemplate.CityFields.First(f => f == field);
            if (item == null)
            {
                return;
            }

            DataTemplate.CityFields.Remove(item);
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "DataDesigner:OnDelCityField Error");
            throw;
        }
    }

    /// <summary>
    /// Same lookup of the chosen entry as OnDelFirstNameField, applied to the state list.
    /// </summary>
    private void OnDelStateField(DataField field)
    {
        try
        {
            DataField item = DataTemplate.StateFields.First(f => f == field);
            if (item == null)
            {
                return;
            }

            DataTemplate.StateFields.Remove(item);
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "DataDesigner:OnDelStateField Error");
            throw;
        }
    }

    /// <summary>
    /// Same lookup of the chosen entry as OnDelFirstNameField, applied to the country list.
    /// </summary>
    private void OnDelCountryField(DataField field)
    {
        try
        {
            DataField item = DataTemplate.CountryFields.First(f => f == field);
            if (item == null)
            {
                return;
            }

            DataTemplate.CountryFields.Remove(item);
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "DataDesigner:OnDelCountryField Error");
            throw;
        }
    }

    #endregion [ ADD/DELETE ]

    #region [ SAVE/LOAD TEMPLATE]

    /// <summary>
    /// Runs as async void, so navigation does not wait for the save to finish; catching here keeps
    /// a failed save from escaping the handler.
    /// </summary>
    public async void OnNavigatedFrom(NavigationEventArgs e)
    {
        try
        {
            await SaveTemplate();
        }
        catch (Exception ex)
        {
            // A failed save, such as an unwritable folder, is logged; the page is left anyway.
            loggingService.LogError(ex, "DataDesigner:OnNavigatedFrom Error");
        }
    }

    private async Task SaveTemplate()
    {
        try
        {
            // The folder must exist before StreamWriter opens the file, or opening it throws
            // DirectoryNotFoundException.
            CheckDirExists();

            // The whole template, including every field list and the replacement entries, is
            // written as one JSON document.
            var json = JsonSerializer.Serialize(DataTemplate);

            using StreamWriter outputFile = new StreamWriter(Path.Combine(@"C:\\ProgramData\Elravik\AddrBkMgr", "template.tpl"));
            // StreamWriter opened this way overwrites any earlier file, and the using declaration
            // flushes and closes it when the method ends.
            await outputFile.WriteAsync(json);
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "DataDesigner:SaveTemplate Error");
            throw;
        }
    }

    private async Task LoadTemplate()
    {
        try
        {
            // With no saved file, as on first use, the template from the constructor stays in
            // place.
            if (File.Exists(Path.Combine(@"C:\\ProgramData\Elravik\AddrBkMgr", "template.tpl")))
            {
                var json = await File.ReadAllTextAsync(Path.Combine(@"C:\\ProgramData\Elravik\AddrBkMgr", "template.tpl"));
                DataTemplate temp = JsonSerializer.Deserialize<DataTemplate>(json);
                // A file containing just the JSON null deserializes to null, which would leave the
                // page with no template, so that case is skipped.
                if (temp != null)
                {
                    // Assigning through the property raises change notification so bound lists
                    // show the loaded template.
                    DataTemplate = temp;
                }
            }
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "DataDesigner:LoadTemplate Error");
            throw;
        }
    }

    private void CheckDirExists()
    {
        try
        {
            // CreateDirectory also creates any missing parent folders.
            if (!Directory.Exists(@"C:\\ProgramData\Elravik\AddrBkMgr"))
            {
                Directory.CreateDirectory(@"C:\\ProgramData\Elravik\AddrBkMgr");
            }
        }
        catch (Exception ex)
        {
            loggingService.LogError(ex, "DataDesigner:CheckDirExists Error");
            throw;
        }
    }

    #endregion [ SAVE/LOAD TEMPLATE]

    #region [ NAVIGATION ]

    /// <summary>
    /// Also async void: the page can show the constructor's template until the load completes and
    /// replaces it.
    /// </summary>
    public async void OnNavigatedTo(NavigationEventArgs e)
    {
        try
        {
            await LoadTemplate();
        }
        catch (Exception ex)
        {
            // A saved template that cannot be read is logged, and the current template stays.
            loggingService.LogError(ex, "DataDesigner:OnNavigatedTo Error");
        }
    }

    /// <summary>
    /// Left empty, so leaving the page is never cancelled.
    /// </summary>
    public void OnNavigatingFrom(NavigatingCancelEventArgs e)
    {
    }

    #endregion [ NAVIGATION ]
}
