namespace Elravik.Onvif.Device;

/// <summary>
/// The identity fields a device reports through GetDeviceInformation; a field the device left
/// out is null.
/// </summary>
public sealed class DeviceInformation
{
    public string? Manufacturer { get; init; }
    public string? Model { get; init; }
    public string? FirmwareVersion { get; init; }
    public string? SerialNumber { get; init; }
    public string? HardwareId { get; init; }
}
