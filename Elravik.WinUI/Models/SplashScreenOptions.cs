/*
 * Options for the startup splash: optional content factory and icon path, plus a 480 by 280 size,
 * 1.5 second minimum display time and topmost flag by default.
 */
using Microsoft.UI.Xaml;

namespace Elravik.WinUI.Models;

public class SplashScreenOptions
{
	/// <summary>
	/// Factory for custom splash content.
	/// </summary>
	public Func<FrameworkElement>? ContentFactory { get; set; }
	public string? IconPath { get; set; } // Optional custom icon path
	public int Width { get; set; } = 480;
	public int Height { get; set; } = 280;
	public TimeSpan MinimumDisplayDuration { get; set; } = TimeSpan.FromMilliseconds(1500);
	public bool AlwaysOnTop { get; set; } = true;
}
