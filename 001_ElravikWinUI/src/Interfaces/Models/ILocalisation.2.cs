using System.ComponentModel.DataAnnotations;

namespace Elravik.WinUI.Interfaces.Models
{
    /// <summary>
    /// A selectable language: a display name and a code.
    /// </summary>
    public interface ILocalisation
    {
        string? Name { get; set; }

        string? Code { get; set; }
    }
}
