/*
 * Stand-in network camera, for tests and runs: a device is not rebuilt, it only answers. It binds
 * to the address it is given and reports that address in every URI it returns:
 * - ONVIF device, media and PTZ services as SOAP over HTTP at /onvif/device_service, checking the
 *   WS-Security password digest when credentials are set and answering NotAuthorized otherwise;
 *   PTZ presets and the last movement are kept in memory;
 * - a WS-Discovery responder on UDP 3702, answering probes that arrive on the interface holding
 *   the address;
 * - an RTSP responder answering OPTIONS and DESCRIBE, with 401 when credentials are set and the
 *   request does not carry them.
 */
using System.Collections.Concurrent;
using System.Net;

namespace IpCamera;

public sealed partial class StandInCamera : IAsyncDisposable
{
    private readonly CancellationTokenSource stopping = new();
    private readonly List<Task> loops = [];

    public StandInCamera(IPAddress address, int httpPort, int rtspPort, string? username = null, string? password = null)
    {
        Address = address;
        HttpPort = httpPort;
        RtspPort = rtspPort;
        Username = username;
        Password = password;
    }

    public IPAddress Address { get; }
    public int HttpPort { get; }
    public int RtspPort { get; }
    public string? Username { get; }
    public string? Password { get; }
    public string Name { get; init; } = "Stand-in Camera";
    public string Location { get; init; } = "Test Bench";
    public string Hardware { get; init; } = "IPC-1";

    public Uri DeviceServiceUri => new($"http://{Host}:{HttpPort}/onvif/device_service");
    public string StreamUri => $"rtsp://{Host}:{RtspPort}/stream1";

    /// <summary>The last continuous-move velocity (pan, tilt, zoom); zero after Stop.</summary>
    public (float Pan, float Tilt, float Zoom) Velocity { get; private set; }

    /// <summary>Preset tokens and their names.</summary>
    public ConcurrentDictionary<string, string> Presets { get; } = new();

    /// <summary>The token of the last preset gone to.</summary>
    public string? LastPreset { get; private set; }

    private string Host => Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6 ? $"[{Address}]" : Address.ToString();

    public void Start()
    {
        loops.Add(RunHttpAsync(stopping.Token));
        loops.Add(RunRtspAsync(stopping.Token));
        loops.Add(RunDiscoveryAsync(stopping.Token));
        // A port that cannot be bound fails the start rather than the first request.
        if (loops.FirstOrDefault(t => t.IsFaulted) is { } failed)
            throw failed.Exception!.InnerException!;
    }

    public async ValueTask DisposeAsync()
    {
        stopping.Cancel();
        await Task.WhenAll(loops).ConfigureAwait(false);
        stopping.Dispose();
    }
}
