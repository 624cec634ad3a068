/*
 * Observable container for theme, language, saved window bounds and a free-form settings
 * dictionary; SetProperty raises change notification only when a property is assigned a different
 * value.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Elravik.WinUI.Interfaces.Models;

namespace Elravik.WinUI.Models;

public class Settings : ObservableObject, ISettings
{
	private Theme theme;
	private Localisation localisation;
	private WindowBounds windowBounds;
	private Dictionary<string, object> applicationSettings;

	public Theme Theme
	{
		get => theme;
		set => SetProperty(ref theme, value);
	}

	public Localisation Localisation
	{
		get => localisation;
		set => SetProperty(ref localisation, value);
	}

	public WindowBounds WindowBounds
	{
		get => windowBounds;
		set => SetProperty(ref windowBounds, value);
	}

	/// <summary>
	/// Adding or changing dictionary entries in place raises no notification.
	/// </summary>
	public Dictionary<string, object> ApplicationSettings
	{
		get => applicationSettings;
		set => SetProperty(ref applicationSettings, value);
	}
}
