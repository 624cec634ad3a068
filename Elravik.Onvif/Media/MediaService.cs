/*
 * ONVIF Media Service operations (wsdl: ver10/media): the device's media profiles and the stream
 * address of one profile.
 */
using System.Globalization;
using System.Xml.Linq;
using Elravik.Onvif.Security;
using Elravik.Onvif.Soap;

namespace Elravik.Onvif.Media;

/// <summary>
/// Keeps only what the constructor gets; the SOAP client can be shared with other services, and the
/// token, when set, is passed on every call.
/// </summary>
public sealed class MediaService
{
    private readonly SoapClient _soap;
    private readonly UsernameToken? _token;

    public Uri Endpoint { get; }

    public MediaService(SoapClient soap, Uri endpoint, UsernameToken? token = null)
    {
        // Both are checked here so later calls can use them without checks; a null token is
        // allowed.
        _soap = soap ?? throw new ArgumentNullException(nameof(soap));
        Endpoint = endpoint ?? throw new ArgumentNullException(nameof(endpoint));
        _token = token;
    }

    /// <summary>
    /// GetProfiles — profiles without a token are skipped.
    /// </summary>
    public async Task<IReadOnlyList<MediaProfile>> GetProfilesAsync(
        TimeSpan? clockOffset = null,
        CancellationToken cancellationToken = default)
    {
        XNamespace trt = Namespaces.Media;
        XNamespace tt = Namespaces.Schema;

        var doc = await _soap.InvokeAsync(
            Endpoint,
            "http://www.onvif.org/ver10/media/wsdl/GetProfiles",
            new XElement(trt + "GetProfiles"),
            _token,
            clockOffset,
            cancellationToken).ConfigureAwait(false);

        var profiles = new List<MediaProfile>();
        // Profiles are looked up anywhere in the answer, not only directly under the response
        // element.
        foreach (var profile in doc.Descendants(trt + "Profiles"))
        {
            string? token = profile.Attribute("token")?.Value;
            // Token is required by MediaProfile and is what GetStreamUriAsync asks for, so a
            // profile without one cannot be kept.
            if (string.IsNullOrEmpty(token)) continue;

            // A profile without a video encoder is still listed, with size, encoding and frame
            // rate all null.
            var encoder = profile.Element(tt + "VideoEncoderConfiguration");
            var resolution = encoder?.Element(tt + "Resolution");
            profiles.Add(new MediaProfile
            {
                Token = token,
                Name = profile.Element(tt + "Name")?.Value,
                Width = ParseInt(resolution?.Element(tt + "Width")?.Value),
                Height = ParseInt(resolution?.Element(tt + "Height")?.Value),
                VideoEncoding = encoder?.Element(tt + "Encoding")?.Value,
                FrameRate = ParseInt(encoder?.Element(tt + "RateControl")?.Element(tt + "FrameRateLimit")?.Value),
            });
        }
        return profiles;
    }

    /// <summary>
    /// GetStreamUri — a unicast stream of the profile over the given transport protocol (e.g.
    /// "RTSP"). Throws InvalidDataException when the answer holds no absolute address.
    /// </summary>
    public async Task<StreamUri> GetStreamUriAsync(
        string profileToken,
        string protocol,
        TimeSpan? clockOffset = null,
        CancellationToken cancellationToken = default)
    {
        XNamespace trt = Namespaces.Media;
        XNamespace tt = Namespaces.Schema;

        // The stream type is fixed to RTP-Unicast; only the transport protocol comes from the
        // caller.
        var request = new XElement(trt + "GetStreamUri",
            new XElement(trt + "StreamSetup",
                new XElement(tt + "Stream", "RTP-Unicast"),
                new XElement(tt + "Transport", new XElement(tt + "Protocol", protocol))),
            new XElement(trt + "ProfileToken", profileToken));

        // The caller's clock offset and cancellation token go to the SOAP client unchanged.
        var doc = await _soap.InvokeAsync(
            Endpoint,
            "http://www.onvif.org/ver10/media/wsdl/GetStreamUri",
            request,
            _token,
            clockOffset,
            cancellationToken).ConfigureAwait(false);

        // Only the first MediaUri counts; its text is trimmed, and a missing, blank or relative
        // address throws.
        string? raw = doc.Descendants(trt + "MediaUri").FirstOrDefault()?.Element(tt + "Uri")?.Value;
        return Uri.TryCreate(raw?.Trim(), UriKind.Absolute, out var uri)
            ? new StreamUri { Uri = uri }
            : throw new InvalidDataException($"{Endpoint.Host} gave no stream address for profile {profileToken}.");
    }

    /// <summary>
    /// Parsed as a double so decimal text is accepted, then truncated toward zero: "1920" gives
    /// 1920, "25.9" gives 25, and null or non-numeric text gives null.
    /// </summary>
    private static int? ParseInt(string? text) =>
        double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double value) ? (int)value : null;
}
