using System.ComponentModel.DataAnnotations;
using Microsoft.UI.Xaml;

namespace Elravik.WinUI.Interfaces.Models
{
    /// <summary>
    /// A named ElementTheme that the user can choose.
    /// </summary>
    public interface ITheme
    {
        string Name { get; set; }

        ElementTheme ElementTheme { get; set; }
    }
}
