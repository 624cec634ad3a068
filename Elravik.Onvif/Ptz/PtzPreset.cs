namespace Elravik.Onvif.Ptz;

/// <summary>
/// A stored PTZ position. DisplayName is the name, or the token when the name is blank.
/// </summary>
public sealed class PtzPreset
{
    public required string Token { get; init; }
    public string? Name { get; init; }

    public string DisplayName => string.IsNullOrWhiteSpace(Name) ? Token : Name;

    public override string ToString() => DisplayName;
}
