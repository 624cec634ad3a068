using System.ComponentModel.DataAnnotations;

namespace Elravik.WinUI.Interfaces
{
    /// <summary>
    /// Reports whether there are edits that have not been saved.
    /// </summary>
    public interface IEditable
    {
        bool UnSavedChanges {get;}
    }
}
