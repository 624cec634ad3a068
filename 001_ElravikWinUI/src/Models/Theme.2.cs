using CommunityToolkit.Mvvm.ComponentModel;
using Elravik.WinUI.Interfaces.Models;
using Microsoft.UI.Xaml;

namespace Elravik.WinUI.Models
{
    /// <summary>
    /// Two themes are equal when their ElementTheme matches; Name plays no part, so themes with
    /// different names but the same ElementTheme compare and hash as equal.
    /// </summary>
    public class Theme
        : ObservableObject
        , ITheme
        , IEquatable<Theme?>
    {
        private string name = null!;

        public string Name
        {
            get { return name; }
            set { SetProperty(ref name, value); }
        }
        private ElementTheme elementTheme = default!;

        public ElementTheme ElementTheme
        {
            get { return elementTheme; }
            set { SetProperty(ref elementTheme, value); }
        }

        public bool Equals(Theme? other)
        {
            return other != null && this.ElementTheme == other.ElementTheme;
        }

        /// <summary>
        /// Hashes only ElementTheme so that it stays consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return this.ElementTheme.GetHashCode();
        }

        public override bool Equals(object? obj)
        {
            return this.Equals(obj as Theme);
        }

    }
}
