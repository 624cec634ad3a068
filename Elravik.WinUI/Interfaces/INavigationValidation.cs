namespace Elravik.WinUI.Interfaces;

/// <summary>
/// INavigationValidation.
/// </summary>
public interface INavigationValidation
{
    /// <summary>
    /// Called when [can cancel].
    /// </summary>
    Task OnCanCancel();
}
