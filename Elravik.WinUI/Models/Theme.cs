/*
 * Observable theme choice pairing a display name with an ElementTheme; equality and hash use only
 * ElementTheme, so two entries with different names but the same ElementTheme compare equal and
 * collapse to one key in sets.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Elravik.WinUI.Interfaces.Models;
using Microsoft.UI.Xaml;

namespace Elravik.WinUI.Models
{
	public class Theme : ObservableObject, ITheme, IEquatable<Theme>
	{
		private string name;
		private ElementTheme elementTheme;

		/// <summary>
		/// The shown name of the theme.
		/// </summary>
		public string Name
		{
			get => name;
			set => SetProperty(ref name, value);
		}

		/// <summary>
		/// The element theme applied.
		/// </summary>
		public ElementTheme ElementTheme
		{
			get => elementTheme;
			set => SetProperty(ref elementTheme, value);
		}

		#region Implement IEquatable
		/// <summary>
		/// A null other gives false.
		/// </summary>
		public bool Equals(Theme? other) => other is not null && this.ElementTheme == other.ElementTheme;

		public override int GetHashCode() => this.ElementTheme.GetHashCode();

		public override bool Equals(object obj) => this.Equals(obj as Theme);
		#endregion
	}
}
