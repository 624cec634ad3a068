/*
 * Observable language entry whose equality and hash depend only on Code, so entries with the same
 * code but different names count as one in sets and lookups.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Elravik.WinUI.Interfaces.Models;

namespace Elravik.WinUI.Models;

public class Localisation : ObservableObject, ILocalisation, IEquatable<Localisation>
{
	private string name;
	private string code;

	public string Name
	{
		get => name;
		set => SetProperty(ref name, value);
	}

	public string Code
	{
		get => code;
		set => SetProperty(ref code, value);
	}

    #region Implement IEquatable
    /// <summary>
    /// A null other gives false; Name is never compared.
    /// </summary>
    public bool Equals(Localisation? other) => other is not null && this.Code == other.Code;

	public override int GetHashCode() => this.Code?.GetHashCode() ?? 0;

	public override bool Equals(object obj) => this.Equals(obj as Localisation);
    #endregion
}
