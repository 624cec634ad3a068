/*
 * Asks one host and port whether it speaks RTSP: OPTIONS gives the server name and the methods,
 * and DESCRIBE, which cameras protect even when OPTIONS is open, tells whether credentials are
 * needed (401). A host that refuses, stays silent past the timeout or answers something else gives
 * a result with SupportsRtsp false, never an exception; only the caller's cancellation throws.
 */
namespace Elravik.Rtsp.Services;

using System.Net;
using System.Net.Sockets;
using System.Text;

public sealed class RtspProber
{
    /// <summary>
    /// One budget for the whole probe: name lookup, connect and both requests share the same
    /// deadline.
    /// </summary>
    private readonly TimeSpan timeout;

    public RtspProber(TimeSpan? timeout = null)
    {
        this.timeout = timeout ?? TimeSpan.FromSeconds(2);
    }

    public async Task<RtspProbeResult> ProbeAsync(string host, int port, CancellationToken cancellationToken)
    {
        // A literal address skips the lookup and leaves HostName null. A name is kept as HostName.
        bool isAddress = IPAddress.TryParse(host, out IPAddress? address);
        using var timeoutSource = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
        timeoutSource.CancelAfter(timeout);
        try
        {
            // Only an IPv4 result is used. A lookup with none throws SocketException, which the
            // catch turns into an unresolved result.
            address ??= (await Dns.GetHostAddressesAsync(host, timeoutSource.Token).ConfigureAwait(false))
                .FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork) ?? throw new SocketException((int)SocketError.HostNotFound);
        }
        catch (Exception e) when (e is SocketException || (e is OperationCanceledException && !cancellationToken.IsCancellationRequested))
        {
            // IPAddress.None stands in for the endpoint because no address was found, and
            // SupportsRtsp stays false.
            return new RtspProbeResult { Endpoint = new IPEndPoint(IPAddress.None, port), HostName = host };
        }

        var endpoint = new IPEndPoint(address, port);
        string baseUrl = $"rtsp://{(address.AddressFamily == AddressFamily.InterNetworkV6 ? $"[{address}]" : address.ToString())}:{port}/";
        string? hostName = isAddress ? null : host;
        try
        {
            using var client = new TcpClient(address.AddressFamily);
            await client.ConnectAsync(endpoint, timeoutSource.Token).ConfigureAwait(false);
            using NetworkStream stream = client.GetStream();
            // Both answers go through the same reader, so bytes it buffered past the OPTIONS
            // answer are still there for DESCRIBE.
            using var reader = new StreamReader(stream, Encoding.ASCII);

            RtspResponse? options = await SendAsync(stream, reader, $"OPTIONS {baseUrl} RTSP/1.0\r\nCSeq: 1\r\n\r\n", timeoutSource.Token).ConfigureAwait(false);
            // An answer that is not RTSP, for example from an HTTP server, ends the probe with
            // SupportsRtsp false but keeps BaseUrl.
            if (options is null)
                return new RtspProbeResult { Endpoint = endpoint, HostName = hostName, BaseUrl = baseUrl };

            // A non-RTSP DESCRIBE answer gives null here. The host still counts as RTSP because
            // OPTIONS answered.
            RtspResponse? describe = await SendAsync(stream, reader, $"DESCRIBE {baseUrl} RTSP/1.0\r\nCSeq: 2\r\nAccept: application/sdp\r\n\r\n", timeoutSource.Token).ConfigureAwait(false);
            // OPTIONS 200 with Public "OPTIONS, DESCRIBE, PLAY" followed by DESCRIBE 401 gives
            // StatusCode 401, three Methods and RequiresAuthentication true.
            return new RtspProbeResult
            {
                Endpoint = endpoint,
                SupportsRtsp = true,
                HostName = hostName,
                Server = options.Header("Server") ?? describe?.Header("Server"),
                BaseUrl = baseUrl,
                StatusCode = describe?.StatusCode ?? options.StatusCode,
                Methods = options.Header("Public")?.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries),
                RequiresAuthentication = options.StatusCode == 401 || describe?.StatusCode == 401,
            };
        }
        catch (Exception e) when (e is SocketException || e is IOException || (e is OperationCanceledException && !cancellationToken.IsCancellationRequested))
        {
            // Covers a refused or reset connection and the deadline running out during connect or
            // either request.
            return new RtspProbeResult { Endpoint = endpoint, HostName = hostName, BaseUrl = baseUrl };
        }
    }

    /// <summary>
    /// Sends one request and reads the status line and headers of the answer, skipping any body;
    /// null when the answer is not RTSP.
    /// </summary>
    private static async Task<RtspResponse?> SendAsync(NetworkStream stream, StreamReader reader, string request, CancellationToken cancellationToken)
    {
        await stream.WriteAsync(Encoding.ASCII.GetBytes(request), cancellationToken).ConfigureAwait(false);
        string? statusLine = await reader.ReadLineAsync(cancellationToken).ConfigureAwait(false);
        // A split of at most three parts keeps a reason phrase with spaces whole, as in "RTSP/1.0
        // 401 Unauthorized". At end of stream the line is null and the array is empty, so the
        // answer is null.
        string[] status = statusLine?.Split(' ', 3) ?? [];
        if (status.Length < 2 || !status[0].StartsWith("RTSP/", StringComparison.Ordinal) || !int.TryParse(status[1], out int code))
            return null;

        var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        string? line;
        // Headers end at the blank line, or at end of stream, where ReadLineAsync returns null.
        while (!string.IsNullOrEmpty(line = await reader.ReadLineAsync(cancellationToken).ConfigureAwait(false)))
        {
            int colon = line.IndexOf(':');
            // Lines with no colon, or starting with one, are skipped. A repeated header keeps its
            // last value.
            if (colon > 0)
                headers[line[..colon].Trim()] = line[(colon + 1)..].Trim();
        }

        // The body is read and discarded so it is not taken for the next status line. With ASCII
        // decoding, Content-Length bytes equal chars.
        if (headers.TryGetValue("Content-Length", out string? length) && int.TryParse(length, out int count) && count > 0)
            await reader.ReadBlockAsync(new char[count], cancellationToken).ConfigureAwait(false);

        return new RtspResponse(code, headers);
    }

    private sealed record RtspResponse(int StatusCode, Dictionary<string, string> Headers)
    {
        public string? Header(string name) => Headers.TryGetValue(name, out string? value) ? value : null;
    }
}
