namespace Elravik.Onvif.Ptz;

/// <summary>
/// What the device's PTZ nodes support: continuous pan/tilt, continuous zoom and presets.
/// </summary>
public sealed class PtzCapabilities
{
    public bool SupportsContinuousPanTilt { get; init; }
    public bool SupportsContinuousZoom { get; init; }
    public bool SupportsPresets { get; init; }
}
