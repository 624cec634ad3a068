/*
 * Describes a selectable localisation by its Name and its Code, both settable.
 */
namespace Elravik.WinUI.Interfaces.Models;

public interface ILocalisation
{
    string Name { get; set; }
    string Code { get; set; }
}
