namespace Elravik.Onvif.Device;

/// <summary>
/// The service addresses a device reports through GetCapabilities; null for a service it does
/// not offer.
/// </summary>
public sealed class OnvifCapabilities
{
    public Uri? DeviceXAddr { get; init; }
    public Uri? MediaXAddr { get; init; }
    public Uri? PtzXAddr { get; init; }
    public Uri? ImagingXAddr { get; init; }
    public Uri? EventsXAddr { get; init; }
    public Uri? AnalyticsXAddr { get; init; }
}
