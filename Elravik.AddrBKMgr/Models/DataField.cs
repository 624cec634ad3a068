/*
 * Describes one entry in a column layout: a Name, a maximum length, whether that length is
 * enforced, and whether an ellipsis is added. Each setter raises change notification through
 * ObservableObject.SetProperty.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace Elravik.AddrBKMgr.Models
{
    public class DataField : ObservableObject
    {
        #region Private Members
        private string name;
        /// <summary>
        /// Starts at 5, the same default DataTemplate gives each column's own max length.
        /// </summary>
        private int maxLength = 5;
        private bool restrictLength;
        private bool includeEllipsis;
        #endregion

        #region Properties
        public string Name
        {
            get => name;
            set => SetProperty(ref name, value);
        }

        public int MaxLength
        {
            get => maxLength;
            set => SetProperty(ref maxLength, value);
        }

        public bool RestrictLength
        {
            get => restrictLength;
            set => SetProperty(ref restrictLength, value);
        }

        public bool IncludeEllipsis
        {
            get => includeEllipsis;
            set => SetProperty(ref includeEllipsis, value);
        }
        #endregion
    }
}
