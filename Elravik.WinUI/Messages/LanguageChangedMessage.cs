/*
 * Immutable message that carries the chosen localisation to whoever receives it; the value is
 * fixed at construction and cannot be replaced afterwards.
 */
using Elravik.WinUI.Interfaces.Models;

namespace Elravik.WinUI.Messages;

/// <summary>
/// Message indicating that a new language/culture has been selected.
/// </summary>
public sealed class LanguageChangedMessage
{
    /// <summary>
    /// Creates a new language changed message with the provided localisation.
    /// </summary>
    /// <param name="localisation">The selected localisation.</param>
    public LanguageChangedMessage(ILocalisation localisation)
    {
        // The argument is stored as given, null included.
        Localisation = localisation;
    }

    /// <summary>
    /// The selected localisation instance.
    /// </summary>
    public ILocalisation Localisation { get; }
}
