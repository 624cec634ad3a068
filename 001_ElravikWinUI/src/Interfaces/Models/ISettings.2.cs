using Elravik.WinUI.Models;

namespace Elravik.WinUI.Interfaces.Models
{
    /// <summary>
    /// Persisted user choices of theme and language, both of which may be null.
    /// </summary>
    public interface ISettings
    {
        Theme? Theme { get; set; }

        Localisation? Localisation { get; set; }
    }
}
