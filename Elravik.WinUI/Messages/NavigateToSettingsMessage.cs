namespace Elravik.WinUI.Messages;

/// <summary>
/// Message indicating that navigation to the Settings page is requested.
/// </summary>
public sealed class NavigateToSettingsMessage
{
	/// <summary>
	/// Creates a new navigate-to-settings request message.
	/// </summary>
	public NavigateToSettingsMessage()
	{
	}
}
