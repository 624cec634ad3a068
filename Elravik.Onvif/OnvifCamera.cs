/*
 * One ONVIF camera reached through its device service. ConnectAsync reads the device clock first,
 * so every later request carries a WS-Security time in the device's clock, then the service
 * addresses (creating the media and PTZ clients the device offers), the name and location scopes,
 * and the PTZ capabilities. A refused login or an unreachable device fails ConnectAsync; a failure
 * reading the scopes or the PTZ capabilities only leaves those values null.
 */
using Elravik.Onvif.Device;
using Elravik.Onvif.Media;
using Elravik.Onvif.Ptz;
using Elravik.Onvif.Security;
using Elravik.Onvif.Soap;

namespace Elravik.Onvif;

public sealed class OnvifCamera : IDisposable
{
    private readonly SoapClient _soap = new();
    private readonly UsernameToken? _token;

    /// <param name="deviceServiceUri">Device service URL, usually http://host/onvif/device_service.</param>
    /// <param name="username">User name; with none, requests carry no WS-Security header.</param>
    /// <param name="password">Password.</param>
    public OnvifCamera(Uri deviceServiceUri, string? username, string? password)
    {
        Username = username;
        Password = password;
        _token = string.IsNullOrEmpty(username) ? null : new UsernameToken(username, password ?? string.Empty);
        Device = new OnvifDeviceClient(_soap, deviceServiceUri, _token);
    }

    /// <summary>
    /// A camera at http://host:port/onvif/device_service.
    /// </summary>
    public OnvifCamera(string host, int port, string? username, string? password)
        : this(new UriBuilder(Uri.UriSchemeHttp, host, port, "/onvif/device_service").Uri, username, password)
    {
    }

    public OnvifDeviceClient Device { get; }

    /// <summary>Null before ConnectAsync, or when the device has no media service.</summary>
    public MediaService? Media { get; private set; }

    /// <summary>Null before ConnectAsync, or when the device has no PTZ service.</summary>
    public OnvifPtzClient? Ptz { get; private set; }

    public PtzCapabilities? PtzCapabilities { get; private set; }

    /// <summary>Device clock minus local clock, measured by ConnectAsync; zero when the device gives no time.</summary>
    public TimeSpan ClockOffset { get; private set; }

    public string? OnvifName { get; private set; }

    public string? OnvifLocation { get; private set; }

    public string? Username { get; }

    public string? Password { get; }

    public async Task ConnectAsync(CancellationToken cancellationToken = default)
    {
        DateTime? deviceUtc = await Device.GetSystemDateAndTimeAsync(cancellationToken).ConfigureAwait(false);
        ClockOffset = deviceUtc is null ? TimeSpan.Zero : deviceUtc.Value - DateTime.UtcNow;

        OnvifCapabilities capabilities = await Device.GetCapabilitiesAsync(ClockOffset, cancellationToken).ConfigureAwait(false);
        Media = capabilities.MediaXAddr is null ? null : new MediaService(_soap, capabilities.MediaXAddr, _token);
        Ptz = capabilities.PtzXAddr is null ? null : new OnvifPtzClient(_soap, capabilities.PtzXAddr, _token);

        try
        {
            IReadOnlyList<string> scopes = await Device.GetScopesAsync(ClockOffset, cancellationToken).ConfigureAwait(false);
            OnvifName = ReadScope(scopes, "name");
            OnvifLocation = ReadScope(scopes, "location");
        }
        catch (Exception e) when (e is not OperationCanceledException)
        {
        }

        if (Ptz is not null)
        {
            try
            {
                PtzCapabilities = await Ptz.GetCapabilitiesAsync(ClockOffset, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception e) when (e is not OperationCanceledException)
            {
            }
        }
    }

    /// <summary>
    /// The uri with the user name and password, percent-encoded, as its user information; unchanged
    /// when there is no user name.
    /// </summary>
    public static Uri InjectCredentials(Uri uri, string? username, string? password)
    {
        if (string.IsNullOrEmpty(username))
            return uri;

        return new UriBuilder(uri)
        {
            UserName = Uri.EscapeDataString(username),
            Password = Uri.EscapeDataString(password ?? string.Empty),
        }.Uri;
    }

    /// <summary>
    /// The decoded value of the first onvif://www.onvif.org/{kind}/value scope, or null.
    /// </summary>
    internal static string? ReadScope(IEnumerable<string> scopes, string kind)
    {
        string prefix = $"onvif://www.onvif.org/{kind}/";
        string? scope = scopes.FirstOrDefault(s => s.StartsWith(prefix, StringComparison.OrdinalIgnoreCase));
        return scope is null ? null : Uri.UnescapeDataString(scope[prefix.Length..]);
    }

    public void Dispose() => _soap.Dispose();
}
