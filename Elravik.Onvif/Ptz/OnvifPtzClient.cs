/*
 * ONVIF PTZ Service operations (wsdl: ver20/ptz) for one profile: continuous move and stop, and
 * the presets (list, go to, set, remove). GetCapabilitiesAsync reads the PTZ nodes to tell what
 * the device supports.
 */
using System.Globalization;
using System.Xml.Linq;
using Elravik.Onvif.Security;
using Elravik.Onvif.Soap;

namespace Elravik.Onvif.Ptz;

/// <summary>
/// Each call is one SOAP request to Endpoint; the class keeps nothing beyond its constructor
/// arguments, and profile and preset tokens come from the caller.
/// </summary>
public sealed class OnvifPtzClient
{
    /// <summary>
    /// The SOAP action of each call is this prefix plus the operation name, e.g.
    /// .../ptz/wsdl/GetNodes.
    /// </summary>
    private const string Action = "http://www.onvif.org/ver20/ptz/wsdl/";

    private readonly SoapClient _soap;
    private readonly UsernameToken? _token;

    public Uri Endpoint { get; }

    public OnvifPtzClient(SoapClient soap, Uri endpoint, UsernameToken? token = null)
    {
        _soap = soap ?? throw new ArgumentNullException(nameof(soap));
        Endpoint = endpoint ?? throw new ArgumentNullException(nameof(endpoint));
        _token = token;
    }

    /// <summary>
    /// GetNodes — a capability counts as supported when any node offers it.
    /// </summary>
    public async Task<PtzCapabilities> GetCapabilitiesAsync(TimeSpan? clockOffset = null, CancellationToken cancellationToken = default)
    {
        XNamespace tptz = Namespaces.Ptz;
        XNamespace tt = Namespaces.Schema;

        var doc = await InvokeAsync("GetNodes", new XElement(tptz + "GetNodes"), clockOffset, cancellationToken).ConfigureAwait(false);
        // Nodes are searched anywhere in the answer; with none, every capability is false.
        var nodes = doc.Descendants(tptz + "PTZNode").ToList();
        // Presets count only when some node's MaximumNumberOfPresets parses as an integer above
        // zero, so a missing value or "0" means none.
        return new PtzCapabilities
        {
            SupportsContinuousPanTilt = nodes.Any(n => n.Descendants(tt + "ContinuousPanTiltVelocitySpace").Any()),
            SupportsContinuousZoom = nodes.Any(n => n.Descendants(tt + "ContinuousZoomVelocitySpace").Any()),
            SupportsPresets = nodes.Any(n => int.TryParse(n.Element(tt + "MaximumNumberOfPresets")?.Value, out int max) && max > 0),
        };
    }

    /// <summary>
    /// ContinuousMove — velocities from -1 to 1. Pan/tilt is sent unless only zoom moves, zoom only
    /// when it moves, so a device without zoom is not asked to zoom.
    /// </summary>
    public Task ContinuousMoveAsync(string profileToken, float pan, float tilt, float zoom, TimeSpan? clockOffset = null, CancellationToken cancellationToken = default)
    {
        XNamespace tptz = Namespaces.Ptz;
        XNamespace tt = Namespaces.Schema;

        var velocity = new XElement(tptz + "Velocity");
        // Worked cases: pan 0.5, zoom 0 sends PanTilt only; pan 0, tilt 0, zoom 0.3 sends Zoom
        // only; all zero sends PanTilt 0,0 so Velocity is never empty; pan 0.5 and zoom 0.3 send
        // both.
        if (pan != 0 || tilt != 0 || zoom == 0)
            velocity.Add(new XElement(tt + "PanTilt", new XAttribute("x", Format(pan)), new XAttribute("y", Format(tilt))));
        if (zoom != 0)
            velocity.Add(new XElement(tt + "Zoom", new XAttribute("x", Format(zoom))));

        // Velocities are not clamped here; the caller keeps them within -1 to 1.
        return InvokeAsync("ContinuousMove",
            new XElement(tptz + "ContinuousMove", new XElement(tptz + "ProfileToken", profileToken), velocity),
            clockOffset, cancellationToken);
    }

    /// <summary>
    /// The flags pick which motions stop; both are always written, as the text true or false.
    /// </summary>
    public Task StopAsync(string profileToken, bool panTilt, bool zoom, TimeSpan? clockOffset = null, CancellationToken cancellationToken = default)
    {
        XNamespace tptz = Namespaces.Ptz;
        return InvokeAsync("Stop",
            new XElement(tptz + "Stop",
                new XElement(tptz + "ProfileToken", profileToken),
                new XElement(tptz + "PanTilt", panTilt ? "true" : "false"),
                new XElement(tptz + "Zoom", zoom ? "true" : "false")),
            clockOffset, cancellationToken);
    }

    /// <summary>
    /// GetPresets — presets without a token are skipped.
    /// </summary>
    public async Task<IReadOnlyList<PtzPreset>> GetPresetsAsync(string profileToken, TimeSpan? clockOffset = null, CancellationToken cancellationToken = default)
    {
        XNamespace tptz = Namespaces.Ptz;
        XNamespace tt = Namespaces.Schema;

        var doc = await InvokeAsync("GetPresets",
            new XElement(tptz + "GetPresets", new XElement(tptz + "ProfileToken", profileToken)),
            clockOffset, cancellationToken).ConfigureAwait(false);

        // Presets are found anywhere in the answer; the token attribute is checked before the
        // Select reads it, and Name is null when a preset has none.
        return doc.Descendants(tptz + "Preset")
            .Where(p => !string.IsNullOrEmpty(p.Attribute("token")?.Value))
            .Select(p => new PtzPreset { Token = p.Attribute("token")!.Value, Name = p.Element(tt + "Name")?.Value })
            .ToList();
    }

    /// <param name="speed">Speed from 0 to 1 for pan, tilt and zoom.</param>
    public Task GotoPresetAsync(string profileToken, string presetToken, float speed, TimeSpan? clockOffset = null, CancellationToken cancellationToken = default)
    {
        // The one speed is used for pan, tilt and zoom alike, so a Zoom speed is sent even to a
        // device without zoom.
        XNamespace tptz = Namespaces.Ptz;
        XNamespace tt = Namespaces.Schema;
        return InvokeAsync("GotoPreset",
            new XElement(tptz + "GotoPreset",
                new XElement(tptz + "ProfileToken", profileToken),
                new XElement(tptz + "PresetToken", presetToken),
                new XElement(tptz + "Speed",
                    new XElement(tt + "PanTilt", new XAttribute("x", Format(speed)), new XAttribute("y", Format(speed))),
                    new XElement(tt + "Zoom", new XAttribute("x", Format(speed))))),
            clockOffset, cancellationToken);
    }

    /// <summary>
    /// SetPreset — stores the current position. A null presetToken creates a new preset; a given
    /// one overwrites that preset. Returns the preset's token.
    /// </summary>
    public async Task<string?> SetPresetAsync(string profileToken, string? presetName, string? presetToken, TimeSpan? clockOffset = null, CancellationToken cancellationToken = default)
    {
        XNamespace tptz = Namespaces.Ptz;
        var request = new XElement(tptz + "SetPreset", new XElement(tptz + "ProfileToken", profileToken));
        // Name and token are added only when given; with neither, the request holds only the
        // profile token.
        if (presetName is not null)
            request.Add(new XElement(tptz + "PresetName", presetName));
        if (presetToken is not null)
            request.Add(new XElement(tptz + "PresetToken", presetToken));

        var doc = await InvokeAsync("SetPreset", request, clockOffset, cancellationToken).ConfigureAwait(false);
        // The token is taken from the first PresetToken anywhere in the answer, and is null when
        // there is none.
        return doc.Descendants(tptz + "PresetToken").FirstOrDefault()?.Value;
    }

    /// <summary>
    /// Removes one preset of the profile; the answer is not read.
    /// </summary>
    public Task RemovePresetAsync(string profileToken, string presetToken, TimeSpan? clockOffset = null, CancellationToken cancellationToken = default)
    {
        XNamespace tptz = Namespaces.Ptz;
        return InvokeAsync("RemovePreset",
            new XElement(tptz + "RemovePreset",
                new XElement(tptz + "ProfileToken", profileToken),
                new XElement(tptz + "PresetToken", presetToken)),
            clockOffset, cancellationToken);
    }

    /// <summary>
    /// Every operation goes through here, so all share the endpoint, the token and the action
    /// prefix.
    /// </summary>
    private Task<XDocument> InvokeAsync(string operation, XElement request, TimeSpan? clockOffset, CancellationToken cancellationToken) =>
        _soap.InvokeAsync(Endpoint, Action + operation, request, _token, clockOffset, cancellationToken);

    /// <summary>
    /// Invariant culture keeps a decimal point whatever the locale; at most three decimals with
    /// trailing zeros dropped: 0.5f gives "0.5", -1f gives "-1", 0.12345f gives "0.123".
    /// </summary>
    private static string Format(float value) => value.ToString("0.###", CultureInfo.InvariantCulture);
}
