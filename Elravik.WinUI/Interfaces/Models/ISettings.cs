/*
 * Groups the app's settings: theme, localisation, window bounds and an open string-keyed
 * dictionary for other values.
 */
using Elravik.WinUI.Models;

namespace Elravik.WinUI.Interfaces.Models;

public interface ISettings
{
    Theme Theme { get; set; }
    Localisation Localisation { get; set; }
    WindowBounds WindowBounds { get; set; }
    Dictionary<string, object> ApplicationSettings { get; set; }
}
