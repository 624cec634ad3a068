namespace Elravik.Onvif.Media;

/// <summary>
/// One media profile of a device: its token and name, and the video encoder's encoding,
/// resolution and frame-rate limit when the profile has an encoder.
/// </summary>
public sealed class MediaProfile
{
    public required string Token { get; init; }
    public string? Name { get; init; }
    public int? Width { get; init; }
    public int? Height { get; init; }
    public string? VideoEncoding { get; init; }
    public int? FrameRate { get; init; }
}
