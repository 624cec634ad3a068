/*
 * Contract for finding RTSP cameras by a network scan or by probing one host, default port 554.
 */
namespace Elravik.Rtsp.Services.Interfaces;

using Models;

public interface IRtspDiscoveryService
{
    Task<List<RtspCamera>> Search(CancellationToken cancellationToken = default);

    Task<RtspCamera?> Probe(
        string host,
        int port = RtspScanner.DefaultPort,
        CancellationToken cancellationToken = default
    );
}
