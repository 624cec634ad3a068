/*
 * Holds one replacement rule for a DataTemplate's ReplaceStrings list as three strings (Field,
 * Text and ReplaceText), each notifying bound views on change. The replacement itself is not
 * performed here.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace Elravik.AddrBKMgr.Models
{
    public class ReplaceValue : ObservableObject
    {
        #region Private Members
        private string @field;
        private string text;
        private string replaceText;
        #endregion

        #region Properties
        public string Field
        {
            get => @field;
            set => SetProperty(ref @field, value);
        }
        
        public string Text
        {
            get => text;
            set => SetProperty(ref text, value);
        }
        
        public string ReplaceText
        {
            get => replaceText;
            set => SetProperty(ref replaceText, value);
        }
        #endregion
    }
}
