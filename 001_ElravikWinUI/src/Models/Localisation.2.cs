using CommunityToolkit.Mvvm.ComponentModel;
using Elravik.WinUI.Interfaces.Models;

namespace Elravik.WinUI.Models
{
    /// <summary>
    /// Equality and hashing use Code alone and ignore Name, so lookups and SetProperty treat
    /// entries with the same code as one.
    /// </summary>
    public class Localisation : ObservableObject, ILocalisation, IEquatable<Localisation>
    {
        private string? name;
        private string? code;

        /// <inheritdoc/>
        public string? Name { get => name; set => SetProperty(ref name, value); }
        /// <inheritdoc/>
        public string? Code { get => code; set => SetProperty(ref code, value); }

        public bool Equals(Localisation? other)
        {
            // Two instances whose Code is null are equal.
            return other is not null && this.Code == other.Code;
        }

        // If Equals() returns true for a pair of objects 
        // then GetHashCode() must return the same value for each object. 
        public override int GetHashCode()
        {

            //Get hash code for the Code field if it is not null.
            //and return the hash value.
            return Code?.GetHashCode() ?? 0;
        }

        // Equals() can only decide if objects are logically equal.
        // It can't be used to determine the ordering of objects in a collection.
        public override bool Equals(object? obj) => this.Equals(obj as Localisation);
    }
}
