/*
 * Pairs a theme Name with the WinUI ElementTheme it stands for.
 */
using Microsoft.UI.Xaml;

namespace Elravik.WinUI.Interfaces.Models;

public interface ITheme
{
    string Name { get; set; }
    ElementTheme ElementTheme { get; set; }
}
