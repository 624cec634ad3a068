/*
 * Stores a layout description for seven address-book columns (radio ID, callsign, first name, last
 * name, city, state and country) plus a list of text replacement rules. For each column it keeps
 * an observable list of DataField entries together with a maximum length, a restrict-length flag,
 * an ellipsis flag and a separator string. Every property raises change notification through
 * ObservableObject.SetProperty, so bound controls follow edits. The class only holds these
 * settings; nothing in it applies them to any data.
 */
using System.Collections.ObjectModel;

using CommunityToolkit.Mvvm.ComponentModel;

namespace Elravik.AddrBKMgr.Models
{
    public class DataTemplate : ObservableObject
    {
        #region Constructor
        /// <summary>
        /// Each column list starts with a single DataField whose Name is spelled exactly as the
        /// matching User property, e.g. "FirstName", which is the form User's string indexer
        /// accepts. Those DataField entries keep their own defaults: MaxLength 5 and both flags
        /// false.
        /// </summary>
        public DataTemplate()
        {
            RadioIdFields = [
                new DataField { Name = "RadioId" }
            ];
            CallsignFields = [
                new DataField { Name = "Callsign" }
            ];
            FirstNameFields = [
                new DataField { Name="FirstName" }
            ];
            LastNameFields = [
                new DataField { Name = "LastName" }
            ];
            CityFields = [
                new DataField { Name = "City" }
            ];
            StateFields = [
                new DataField { Name = "State" }
            ];
            CountryFields = [
                new DataField { Name = "Country" }
            ];

            // Starts empty rather than null, so rules can be added without first checking for a
            // missing list.
            ReplaceStrings = new ObservableCollection<ReplaceValue>();
        }
        #endregion

        #region Private Members
        /// <summary>
        /// Every column uses the same five members: a DataField list, a max length, a
        /// restrict-length flag, an ellipsis flag and a separator. These column-level settings are
        /// separate from the ones on each DataField, and nothing here keeps the two in step.
        /// </summary>
        private ObservableCollection<DataField> radioIdFields;
        /// <summary>
        /// Defaults to 5, matching DataField's own MaxLength default. No range is enforced, so zero
        /// or negative values are stored as given.
        /// </summary>
        private int radioIdMaxLength = 5;
        /// <summary>
        /// False by default, so the length limit starts switched off.
        /// </summary>
        private bool radioIdRestrictLength;
        /// <summary>
        /// False by default and kept independent of the restrict-length flag.
        /// </summary>
        private bool radioIdIncludeEllipsis;
        /// <summary>
        /// A single space by default, the same as every other column in this class.
        /// </summary>
        private string radioIdFieldSeperator = " ";

        /// <summary>
        /// Callsign column, with the same five settings and defaults as the radio ID column.
        /// </summary>
        private ObservableCollection<DataField> callsignFields;
        private int callsignMaxLength = 5;
        private bool callsignRestrictLength;
        private bool callsignIncludeEllipsis;
        private string callsignFieldSeperator = " ";

        /// <summary>
        /// First name column, with the same layout and defaults.
        /// </summary>
        private ObservableCollection<DataField> firstNameFields;
        private int firstNameMaxLength = 5;
        private bool firstNameRestrictLength;
        private bool firstNameIncludeEllipsis;
        private string firstNameFieldSeperator = " ";

        private ObservableCollection<DataField> lastNameFields;
        private int lastNameMaxLength = 5;
        private bool lastNameRestrictLength;
        private bool lastNameIncludeEllipsis;
        private string lastNameFieldSeperator = " ";

        private ObservableCollection<DataField> cityFields;
        private int cityMaxLength = 5;
        private bool cityRestrictLength;
        private bool cityIncludeEllipsis;
        private string cityFieldSeperator = " ";

        private ObservableCollection<DataField> stateFields;
        private int stateMaxLength = 5;
        private bool stateRestrictLength;
        private bool stateIncludeEllipsis;
        private string stateFieldSeperator = " ";

        private ObservableCollection<DataField> countryFields;
        private int countryMaxLength = 5;
        private bool countryRestrictLength;
        private bool countryIncludeEllipsis;
        private string countryFieldSeperator = " ";

        /// <summary>
        /// Assigned in the constructor; each ReplaceValue entry names its column through its own
        /// Field string.
        /// </summary>
        private ObservableCollection<ReplaceValue> replaceStrings;
        #endregion

        #region Properties
        /// <summary>
        /// Replacing the whole list raises PropertyChanged only when the new reference differs,
        /// because SetProperty compares with the default equality comparer. Adding or removing
        /// entries raises the collection's own CollectionChanged instead.
        /// </summary>
        public ObservableCollection<DataField> RadioIdFields
        {
            get => radioIdFields;
            set => SetProperty(ref radioIdFields, value);
        }
        
        /// <summary>
        /// SetProperty skips notification when the value is unchanged. For example, setting 5 on a
        /// fresh template raises nothing, while setting 8 raises PropertyChanged for
        /// RadioIdMaxLength.
        /// </summary>
        public int RadioIdMaxLength
        {
            get => radioIdMaxLength;
            set => SetProperty(ref radioIdMaxLength, value);
        }
        
        public bool RadioIdRestrictLength
        {
            get => radioIdRestrictLength;
            set => SetProperty(ref radioIdRestrictLength, value);
        }
        
        public bool RadioIdIncludeEllipsis
        {
            get => radioIdIncludeEllipsis;
            set => SetProperty(ref radioIdIncludeEllipsis, value);
        }
        
        /// <summary>
        /// Strings compare by value, so assigning an equal separator raises no notification.
        /// </summary>
        public string RadioIdFieldSeperator
        {
            get => radioIdFieldSeperator;
            set => SetProperty(ref radioIdFieldSeperator, value);
        }

        public ObservableCollection<DataField> CallsignFields
        {
            get => callsignFields;
            set => SetProperty(ref callsignFields, value);
        }
        
        public int CallsignMaxLength
        {
            get => callsignMaxLength;
            set => SetProperty(ref callsignMaxLength, value);
        }
        
        public bool CallsignRestrictLength
        {
            get => callsignRestrictLength;
            set => SetProperty(ref callsignRestrictLength, value);
        }
        
        public bool CallsignIncludeEllipsis
        {
            get => callsignIncludeEllipsis;
            set => SetProperty(ref callsignIncludeEllipsis, value);
        }
        
        public string CallsignFieldSeperator
        {
            get => callsignFieldSeperator;
            set => SetProperty(ref callsignFieldSeperator, value);
        }

        public ObservableCollection<DataField> FirstNameFields
        {
            get => firstNameFields;
            set => SetProperty(ref firstNameFields, value);
        }
        
        public int FirstNameMaxLength
        {
            get => firstNameMaxLength;
            set => SetProperty(ref firstNameMaxLength, value);
        }
        
        public bool FirstNameRestrictLength
        {
            get => firstNameRestrictLength;
            set => SetProperty(ref firstNameRestrictLength, value);
        }
        
        public bool FirstNameIncludeEllipsis
        {
            get => firstNameIncludeEllipsis;
            set => SetProperty(ref firstNameIncludeEllipsis, value);
        }
        
        public string FirstNameFieldSeperator
        {
            get => firstNameFieldSeperator;
            set => SetProperty(ref firstNameFieldSeperator, value);
        }

        public ObservableCollection<DataField> LastNameFields
        {
            get => lastNameFields;
            set => SetProperty(ref lastNameFields, value);
        }
        
        public int LastNameMaxLength
        {
            get => lastNameMaxLength;
            set => SetProperty(ref lastNameMaxLength, value);
        }
        
        public bool LastNameRestrictLength
        {
            get => lastNameRestrictLength;
            set => SetProperty(ref lastNameRestrictLength, value);
        }
        
        public bool LastNameIncludeEllipsis
        {
            get => lastNameIncludeEllipsis;
            set => SetProperty(ref lastNameIncludeEllipsis, value);
        }
        
        public string LastNameFieldSeperator
        {
            get => lastNameFieldSeperator;
            set => SetProperty(ref lastNameFieldSeperator, value);
        }

        public ObservableCollection<DataField> CityFields
        {
            get => cityFields;
            set => SetProperty(ref cityFields, value);
        }
        
        public int CityMaxLength
        {
            get => cityMaxLength;
            set => SetProperty(ref cityMaxLength, value);
        }
        
        public bool CityRestrictLength
        {
            get => cityRestrictLength;
            set => SetProperty(ref cityRestrictLength, value);
        }
        
        public bool CityIncludeEllipsis
        {
            get => cityIncludeEllipsis;
            set => SetProperty(ref cityIncludeEllipsis, value);
        }
        
        public string CityFieldSeperator
        {
            get => cityFieldSeperator;
            set => SetProperty(ref cityFieldSeperator, value);
        }

        public ObservableCollection<DataField> StateFields
        {
            get => stateFields;
            set => SetProperty(ref stateFields, value);
        }
        
        public int StateMaxLength
        {
            get => stateMaxLength;
            set => SetProperty(ref stateMaxLength, value);
        }
        
        public bool StateRestrictLength
        {
            get => stateRestrictLength;
            set => SetProperty(ref stateRestrictLength, value);
        }
        
        public bool StateIncludeEllipsis
        {
            get => stateIncludeEllipsis;
            set => SetProperty(ref stateIncludeEllipsis, value);
        }
        
        public string StateFieldSeperator
        {
            get => stateFieldSeperator;
            set => SetProperty(ref stateFieldSeperator, value);
        }

        /// <summary>
        /// Country follows the same five-property pattern as the six columns above it.
        /// </summary>
        public ObservableCollection<DataField> CountryFields
        {
            get => countryFields;
            set => SetProperty(ref countryFields, value);
        }

        public int CountryMaxLength
        {
            get => countryMaxLength;
            set => SetProperty(ref countryMaxLength, value);    
        }

        public bool CountryRestrictLength
        {
            get => countryRestrictLength;
            set => SetProperty(ref countryRestrictLength, value);
        }

        public bool CountryIncludeEllipsis 
        { 
            get => countryIncludeEllipsis;
            set => SetProperty(ref countryIncludeEllipsis, value);
        }

        public string CountryFieldSeperator 
        { 
            get => countryFieldSeperator;
            set => SetProperty(ref countryFieldSeperator, value);
        }

        /// <summary>
        /// Same reference rule as the column lists: assigning a different collection notifies,
        /// while editing the existing one raises only its own collection events.
        /// </summary>
        public ObservableCollection<ReplaceValue> ReplaceStrings 
        { 
            get => replaceStrings;
            set => SetProperty(ref replaceStrings, value);
        }
        #endregion
    }
}
