/*
 * Wraps four device-service operations. Each one builds a bare request element in the device
 * namespace and sends it through the shared SoapClient to the single Endpoint with a fixed action
 * URI. It then maps the returned XML into a result. The clock read passes no token or offset,
 * while the other three pass the stored token and the caller's clock offset, so the UTC time it
 * returns can be used to work out that offset before the other calls. The parsing here turns
 * missing or malformed parts into null values or skipped entries instead of throwing.
 */
using System.Xml.Linq;
using Elravik.Onvif.Security;
using Elravik.Onvif.Soap;

namespace Elravik.Onvif.Device;

/// <summary>
/// ONVIF Device Service operations (wsdl: ver10/device).
/// </summary>
public sealed class OnvifDeviceClient
{
    private readonly SoapClient _soap;
    /// <summary>
    /// May be null; the authenticated calls then pass null through to InvokeAsync unchanged.
    /// </summary>
    private readonly UsernameToken? _token;

    /// <summary>Device service endpoint, usually http://host/onvif/device_service.</summary>
    public Uri Endpoint { get; }

    /// <param name="soap">SoapClient used for the requests.</param>
    /// <param name="endpoint">Device service URL (ONVIF default: http://&lt;host&gt;/onvif/device_service).</param>
    /// <param name="token">WS-Security token (optional).</param>
    public OnvifDeviceClient(SoapClient soap, Uri endpoint, UsernameToken? token = null)
    {
        _soap = soap ?? throw new ArgumentNullException(nameof(soap));
        Endpoint = endpoint ?? throw new ArgumentNullException(nameof(endpoint));
        _token = token;
    }

    /// <summary>
    /// Unauthenticated GetSystemDateAndTime.
    /// Returns null if the response has no valid UTCDateTime element.
    /// </summary>
    /// <param name="cancellationToken">Cancellation token.</param>
    public async Task<DateTime?> GetSystemDateAndTimeAsync(CancellationToken cancellationToken = default)
    {
        XNamespace tds = Namespaces.Device;
        XNamespace tt = Namespaces.Schema;

        var request = new XElement(tds + "GetSystemDateAndTime");

        // Token and clock offset are both passed as null, so this call does not depend on a known
        // clock offset and can be made before the others.
        var doc = await _soap.InvokeAsync(
            Endpoint,
            "http://www.onvif.org/ver10/device/wsdl/GetSystemDateAndTime",
            request,
            null,
            null,
            cancellationToken).ConfigureAwait(false);

        // Searches all descendants and takes the first match, so where the element sits in the
        // envelope does not matter.
        var utcEl = doc.Descendants(tt + "UTCDateTime").FirstOrDefault();
        if (utcEl is null)
            return null;

        var dateEl = utcEl.Element(tt + "Date");
        var timeEl = utcEl.Element(tt + "Time");
        if (dateEl is null || timeEl is null)
            return null;

        // Each field must parse as an integer under invariant culture. A missing element gives a
        // null Value, which makes TryParse fail, so any absent or non-numeric part yields null.
        // NumberStyles.Integer accepts a leading sign and surrounding whitespace.
        if (!int.TryParse(dateEl.Element(tt + "Year")?.Value,   System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out int year) ||
            !int.TryParse(dateEl.Element(tt + "Month")?.Value,  System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out int month) ||
            !int.TryParse(dateEl.Element(tt + "Day")?.Value,    System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out int day) ||
            !int.TryParse(timeEl.Element(tt + "Hour")?.Value,   System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out int hour) ||
            !int.TryParse(timeEl.Element(tt + "Minute")?.Value, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out int minute) ||
            !int.TryParse(timeEl.Element(tt + "Second")?.Value, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out int second))
        {
            return null;
        }

        // Values that parse but are out of range make the constructor throw, and that case also
        // maps to null. For example, Month 13, Day 31 with Month 4, or Hour 24 all return null
        // here.
        try
        {
            return new DateTime(year, month, day, hour, minute, second, DateTimeKind.Utc);
        }
        catch (ArgumentOutOfRangeException)
        {
            return null;
        }
    }

    /// <summary>
    /// GetDeviceInformation — returns static identity fields.
    /// </summary>
    /// <param name="clockOffset">
    /// Device-minus-local clock offset to pass through to SoapClient for WS-Security timestamps.
    /// </param>
    /// <param name="cancellationToken">Cancellation token.</param>
    public async Task<DeviceInformation> GetDeviceInformationAsync(
        TimeSpan? clockOffset = null,
        CancellationToken cancellationToken = default)
    {
        XNamespace tds = Namespaces.Device;

        var request = new XElement(tds + "GetDeviceInformation");

        var doc = await _soap.InvokeAsync(
            Endpoint,
            "http://www.onvif.org/ver10/device/wsdl/GetDeviceInformation",
            request,
            _token,
            clockOffset,
            cancellationToken).ConfigureAwait(false);

        // If the response element is missing, every field of the result is null and nothing is
        // thrown. An element that is present but empty gives an empty string, not null.
        var resp = doc.Descendants(tds + "GetDeviceInformationResponse").FirstOrDefault();
        return new DeviceInformation
        {
            Manufacturer    = resp?.Element(tds + "Manufacturer")?.Value,
            Model           = resp?.Element(tds + "Model")?.Value,
            FirmwareVersion = resp?.Element(tds + "FirmwareVersion")?.Value,
            SerialNumber    = resp?.Element(tds + "SerialNumber")?.Value,
            HardwareId      = resp?.Element(tds + "HardwareId")?.Value,
        };
    }

    /// <summary>
    /// GetCapabilities — returns the per-service endpoint URIs advertised by the device.
    /// </summary>
    public async Task<OnvifCapabilities> GetCapabilitiesAsync(
        TimeSpan? clockOffset = null,
        CancellationToken cancellationToken = default)
    {
        XNamespace tds = Namespaces.Device;
        XNamespace tt  = Namespaces.Schema;

        // Category All asks for every service's entry in one reply, which ReadXAddr then picks
        // apart per service.
        var request = new XElement(tds + "GetCapabilities",
            new XElement(tds + "Category", "All"));

        var doc = await _soap.InvokeAsync(
            Endpoint,
            "http://www.onvif.org/ver10/device/wsdl/GetCapabilities",
            request,
            _token,
            clockOffset,
            cancellationToken).ConfigureAwait(false);

        // Takes the first Capabilities element anywhere in the response. If it is null, ReadXAddr
        // returns null for every address.
        var caps = doc.Descendants(tds + "Capabilities").FirstOrDefault();
        return new OnvifCapabilities
        {
            DeviceXAddr    = ReadXAddr(caps, tt + "Device"),
            MediaXAddr     = ReadXAddr(caps, tt + "Media"),
            PtzXAddr       = ReadXAddr(caps, tt + "PTZ"),
            ImagingXAddr   = ReadXAddr(caps, tt + "Imaging"),
            EventsXAddr    = ReadXAddr(caps, tt + "Events"),
            AnalyticsXAddr = ReadXAddr(caps, tt + "Analytics"),
        };
    }

    /// <summary>
    /// Reads Capabilities, then the service element, then XAddr, with the last two in the schema
    /// namespace. It returns null when the service element or its XAddr is missing, or when the
    /// text is not an absolute URI. A relative or malformed address is dropped rather than resolved
    /// against Endpoint.
    /// </summary>
    private static Uri? ReadXAddr(XElement? caps, XName service)
    {
        if (caps is null) return null;
        XNamespace tt = Namespaces.Schema;
        string? raw = caps.Element(service)?.Element(tt + "XAddr")?.Value;
        return Uri.TryCreate(raw, UriKind.Absolute, out var uri) ? uri : null;
    }

    /// <summary>
    /// GetScopes — returns the list of scope URIs configured on the device.
    /// </summary>
    public async Task<IReadOnlyList<string>> GetScopesAsync(
        TimeSpan? clockOffset = null,
        CancellationToken cancellationToken = default)
    {
        XNamespace tds = Namespaces.Device;

        var request = new XElement(tds + "GetScopes");
        XDocument doc = await _soap.InvokeAsync(
            Endpoint,
            "http://www.onvif.org/ver10/device/wsdl/GetScopes",
            request,
            _token,
            clockOffset,
            cancellationToken).ConfigureAwait(false);

        // Configurable scopes (ScopeDef=Configurable) are returned before all others.
        var configurable = new List<string>();
        var fixedScopes = new List<string>();
        // Each Scopes element is one entry. ScopeItem and ScopeDef are looked up first in the
        // schema namespace and then in the device namespace, so replies using either one are
        // accepted.
        foreach (var elem in doc.Descendants(tds + "Scopes"))
        {
            string? uri = elem.Element(Namespaces.Schema + "ScopeItem")?.Value
                       ?? elem.Element(tds + "ScopeItem")?.Value;
            // Entries with a missing or empty ScopeItem are skipped entirely.
            if (string.IsNullOrEmpty(uri)) continue;

            string? def = elem.Element(Namespaces.Schema + "ScopeDef")?.Value
                       ?? elem.Element(tds + "ScopeDef")?.Value;
            // The comparison ignores case. A missing ScopeDef, Fixed, or any other value puts the
            // entry in the second group.
            if (def != null && string.Equals(def, "Configurable", StringComparison.OrdinalIgnoreCase))
                configurable.Add(uri);
            else
                fixedScopes.Add(uri);
        }

        // Within each group the order follows the response, and duplicates are kept. Example:
        // Fixed A, Configurable B, Fixed C, Configurable D comes back as B, D, A, C.
        var ordered = new List<string>(configurable.Count + fixedScopes.Count);
        ordered.AddRange(configurable);
        ordered.AddRange(fixedScopes);
        return ordered;
    }
}
