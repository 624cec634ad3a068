namespace Elravik.WinUI.Interfaces;

/// <summary>
/// IEditable.
/// </summary>
public interface IEditable
{
    /// <summary>
    /// Gets a value indicating whether [un saved changes].
    /// </summary>
    bool UnSavedChanges { get; }
}
