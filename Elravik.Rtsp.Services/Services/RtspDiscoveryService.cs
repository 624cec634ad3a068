/*
 * Turns RTSP probe results into camera descriptions, either from a network-wide scan or from one
 * host and port. Both paths go through Map, so every camera gets the same display-name fallback
 * and method list. Only the single-host path fills a missing host name and marks the camera as
 * found directly.
 */
namespace Elravik.Rtsp.Services.Services;

using Elravik.Rtsp.Services.Interfaces;
using Elravik.Rtsp.Services.Models;
using System.Net;
using System.Linq;

public class RtspDiscoveryService : IRtspDiscoveryService
{
    /// <summary>
    /// Time limit given to the reverse lookup in Probe when the host is an IP address.
    /// </summary>
    private static readonly TimeSpan ReverseLookupTimeout = TimeSpan.FromSeconds(2);

    public async Task<List<RtspCamera>> Search(CancellationToken cancellationToken = default)
    {
        IReadOnlyList<RtspProbeResult> results = await RtspScanner
            .CreateWithNetworkDiscovery()
            .DiscoverAsync(cancellationToken: cancellationToken)
            .ConfigureAwait(false);

        var cameras = new List<RtspCamera>(results.Count);
        foreach (RtspProbeResult result in results)
            cameras.Add(Map(result));

        return cameras;
    }

    public async Task<RtspCamera?> Probe(
        string host,
        int port = RtspScanner.DefaultPort,
        CancellationToken cancellationToken = default
    )
    {
        RtspProber prober = new();
        RtspProbeResult result = await prober.ProbeAsync(host, port, cancellationToken).ConfigureAwait(false);
        if (!result.SupportsRtsp)
            return null;

        if (result.HostName is null)
            result.HostName = IPAddress.TryParse(host, out _)
                ? await RtspDnsResolver
                    .TryReverseLookupAsync(result.Endpoint.Address, ReverseLookupTimeout, cancellationToken)
                    .ConfigureAwait(false)
                : host;

        RtspCamera camera = Map(result);
        // Replaces the probe's discovery source so that single-host results can be told apart from
        // scanned ones.
        camera.Source = "Direct";
        return camera;
    }

    /// <summary>
    /// DisplayName uses the Server value, then the host name, then the address text. Methods is
    /// copied into a new list, or left empty when the result has none.
    /// </summary>
    private static RtspCamera Map(RtspProbeResult result) =>
        new()
        {
            DisplayName = !string.IsNullOrWhiteSpace(result.Server)
                ? result.Server
                : result.HostName ?? result.Endpoint.Address.ToString(),
            Address = result.Endpoint.Address.ToString(),
            HostName = result.HostName,
            Port = result.Endpoint.Port,
            RtspUrl = result.BaseUrl,
            Source = result.DiscoverySource,
            Server = result.Server,
            StatusCode = result.StatusCode,
            Methods = result.Methods?.ToList() ?? [],
            RequiresAuthentication = result.RequiresAuthentication,
        };
}
