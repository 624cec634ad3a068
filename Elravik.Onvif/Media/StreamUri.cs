namespace Elravik.Onvif.Media;

/// <summary>
/// The stream address a device gives for a profile.
/// </summary>
public sealed class StreamUri
{
    public required Uri Uri { get; init; }
}
