/*
 * What one RTSP probe of a host and port found: whether it answered RTSP, the server name and
 * methods it reported, the status code, and whether it asked for credentials.
 */
namespace Elravik.Rtsp.Services;

using System.Net;

public sealed class RtspProbeResult
{
    public required IPEndPoint Endpoint { get; init; }
    public bool SupportsRtsp { get; init; }
    public string? HostName { get; set; }
    public string? Server { get; init; }
    /// <summary>
    /// The root address of the RTSP server, e.g. rtsp://10.0.0.5:554/.
    /// </summary>
    public string BaseUrl { get; init; } = "";
    public string DiscoverySource { get; set; } = "Scan";
    /// <summary>
    /// The status of the DESCRIBE answer, or of OPTIONS when DESCRIBE got none.
    /// </summary>
    public int? StatusCode { get; init; }
    /// <summary>
    /// The methods listed in the OPTIONS answer's Public header, or null without one.
    /// </summary>
    public IReadOnlyList<string>? Methods { get; init; }
    public bool RequiresAuthentication { get; init; }
}
