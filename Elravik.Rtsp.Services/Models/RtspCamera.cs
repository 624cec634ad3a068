/*
 * Describes one camera that answered RTSP: where to reach it, which server and methods it
 * reported, the status code, and whether login is needed.
 */
namespace Elravik.Rtsp.Services.Models;

public class RtspCamera
{
    public string DisplayName { get; set; }
    public string Address { get; set; }
    public string? HostName { get; set; }
    public int Port { get; set; }
    public string RtspUrl { get; set; }
    public string Source { get; set; }
    public string? Server { get; set; }
    public List<string> Methods { get; set; } = [];
    public int? StatusCode { get; set; }
    public bool RequiresAuthentication { get; set; }
}
