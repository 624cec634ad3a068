/*
 * Represents one address-book row whose seven string properties map to CSV columns through
 * CsvHelper Name attributes, e.g. RadioId to RADIO_ID. CSV reading and writing therefore match
 * those headers rather than the property names. Each setter raises change notification, and a
 * string indexer reaches any property by its name.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CsvHelper.Configuration.Attributes;

namespace Elravik.AddrBKMgr.Models
{
    public class User() : ObservableObject
    {
        #region Private Members
        private string radioId;
        private string callsign;
        private string firstName;
        private string lastName;
        private string city;
        private string state;
        private string country;
        #endregion

        #region Properties
        [Name("RADIO_ID")]
        public string RadioId
        {
            get => radioId;
            set => SetProperty(ref radioId, value);
        }
        
        [Name("CALLSIGN")]
        public string Callsign
        {
            get => callsign;
            set => SetProperty(ref callsign, value);  
        }
       
        [Name("FIRST_NAME")]
        public string FirstName
        {
            get => firstName;
            set => SetProperty(ref firstName, value);
        }
        
        [Name("LAST_NAME")]
        public string LastName
        {
            get => lastName;
            set => SetProperty(ref lastName, value);
        }
        
        [Name("CITY")]
        public string City
        {
            get => city;
            set => SetProperty(ref city, value);
        }
        
        [Name("STATE")]
        public string State
        {
            get => state;
            set => SetProperty(ref state, value);
        }
       
        [Name("COUNTRY")]
        public string Country
        {
            get => country;
            set => SetProperty(ref country, value);
        }
        #endregion

        #region Indexers
        /// <summary>
        /// Ignore stops CsvHelper from mapping the indexer as a column. Lookup uses
        /// GetType().GetProperty, which is case-sensitive: user["City"] works, but user["city"]
        /// finds no property and the access then throws NullReferenceException. The getter's
        /// as-cast yields null for any property that is not a string.
        /// </summary>
        [Ignore]
        public string this[string propertyName]
        {
            get
            {
                return GetType().GetProperty(propertyName).GetValue(this, null) as string;
            }
            set
            {
                GetType().GetProperty(propertyName).SetValue(this, value);
            }
        }
        #endregion
    }
}
