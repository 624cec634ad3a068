/*
 * StartAsync launches ffmpeg sending RTP to two pairs of loopback UDP ports and waits for the SDP
 * file ffmpeg writes. It then adds a control line per media and starts listening on an ephemeral
 * loopback TCP port. ServeAsync answers one client at a time, and PLAY starts a forwarder per UDP
 * socket that wraps each packet in interleaved $ framing on the client's TCP stream. Replies and
 * frames share that stream under one lock. DisposeAsync kills ffmpeg first, then stops the server
 * and waits for it before it releases the sockets and deletes the SDP file.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Elravik.Tests.FFMpegDecoder;

/// <summary>
/// The recorder's test stream: FFmpeg 7.1's ffmpeg program (built by scripts/ffmpeg.sh) generates
/// a video (MPEG-4) and a tone (G.711, or the codec given) in real time and sends them as RTP to
/// local UDP ports. ffmpeg cannot serve RTSP itself (its listen mode only receives), so this
/// minimal RTSP server on 127.0.0.1 describes that stream and hands its packets to the client over
/// TCP, interleaved, as a camera does.
/// </summary>
public sealed class RtspTestSource : IAsyncDisposable
{
    /// <summary>
    /// FFMPEG_PREFIX overrides the install folder; bin/ffmpeg and lib below it are what get used.
    /// </summary>
    public static readonly string FFmpegPrefix = Environment.GetEnvironmentVariable("FFMPEG_PREFIX") ?? "/opt/elravik-ffmpeg-7.1";

    /// <summary>
    /// Port 0 takes an ephemeral port; Url reports the real one only after StartAsync has started
    /// the listener.
    /// </summary>
    private readonly TcpListener listener = new(IPAddress.Loopback, 0);
    /// <summary>RTP and RTCP sockets of the video, then of the audio, each RTCP one port above its RTP.</summary>
    private readonly UdpClient[] rtp = [.. PortPair(), .. PortPair()];
    private readonly CancellationTokenSource stopping = new();
    /// <summary>
    /// A unique name, so sources running at the same time never share an SDP file.
    /// </summary>
    private readonly string sdpPath = Path.Combine(Path.GetTempPath(), $"elravik-{Guid.NewGuid():N}.sdp");
    private Process? ffmpeg;
    private Task? serving;
    private string sdp = "";

    public Uri Url => new($"rtsp://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}/live");

    public static async Task<RtspTestSource> StartAsync(string audioCodec = "pcm_mulaw")
    {
        var source = new RtspTestSource();
        // Track 0 is the video and track 1 the audio; each maps to the RTP socket of its pair,
        // index 0 or 2.
        int Port(int track) => ((IPEndPoint)source.rtp[2 * track].Client.LocalEndPoint!).Port;
        var start = new ProcessStartInfo(Path.Combine(FFmpegPrefix, "bin", "ffmpeg"))
        {
            RedirectStandardError = true,
            RedirectStandardOutput = true,
            RedirectStandardInput = true,
            Environment = { ["LD_LIBRARY_PATH"] = Path.Combine(FFmpegPrefix, "lib") },
        };
        // realtime and arealtime pace the generated media at playback speed like a live camera,
        // +global_header puts the MPEG-4 configuration into the SDP, and -g 25 gives one key frame
        // per second at 25 fps.
        foreach (string arg in new[]
        {
            "-hide_banner", "-loglevel", "error", "-filter_complex",
            "testsrc=size=320x240:rate=25,realtime[v];sine=frequency=440:sample_rate=8000,arealtime[a]",
            "-map", "[v]", "-c:v", "mpeg4", "-flags:v", "+global_header", "-g", "25", "-f", "rtp", $"rtp://127.0.0.1:{Port(0)}",
            "-map", "[a]", "-c:a", audioCodec, "-f", "rtp", $"rtp://127.0.0.1:{Port(1)}",
            "-sdp_file", source.sdpPath,
        })
        {
            start.ArgumentList.Add(arg);
        }

        source.ffmpeg = Process.Start(start)!;
        // Both outputs are drained continuously, so the redirected pipes never fill up and stall
        // ffmpeg.
        source.ffmpeg.BeginErrorReadLine();
        source.ffmpeg.BeginOutputReadLine();
        // Waits up to 100 times 50 ms, 5 seconds, for a nonempty SDP file; if none appears,
        // reading it below throws.
        for (int i = 0; i < 100 && (!File.Exists(source.sdpPath) || new FileInfo(source.sdpPath).Length == 0); i++)
            await Task.Delay(50);

        // One control URL per media, in the order of the m= lines.
        int track = 0;
        // The lines are rejoined with CRLF; video gets track0 and audio gets track1, the name
        // SETUP checks to pick a track.
        source.sdp = string.Concat(File.ReadAllLines(source.sdpPath)
            .Select(line => line.StartsWith("m=", StringComparison.Ordinal) ? $"{line}\r\na=control:track{track++}\r\n" : line + "\r\n"));
        // Listening starts only once the SDP is ready, so no DESCRIBE can ever see it empty.
        source.listener.Start();
        source.serving = source.ServeAsync(source.stopping.Token);
        return source;
    }

    private async Task ServeAsync(CancellationToken token)
    {
        try
        {
            // Clients are served one after another; the next one is accepted only when the current
            // connection ends.
            while (true)
            {
                using TcpClient client = await listener.AcceptTcpClientAsync(token);
                await ServeClientAsync(client.GetStream(), token);
            }
        }
        catch (Exception e) when (e is OperationCanceledException || e is IOException || e is SocketException || e is InvalidOperationException)
        {
        }
    }

    private async Task ServeClientAsync(NetworkStream stream, CancellationToken token)
    {
        // A single lock per connection keeps a reply from landing in the middle of a forwarded
        // frame, since both write to the same stream.
        var writeLock = new SemaphoreSlim(1, 1);
        // The interleaved RTP channel of each track, with its RTCP on the next channel; 0 and 2
        // stay in effect for a track the client never sets up.
        var channels = new int[] { 0, 2 };
        using var session = CancellationTokenSource.CreateLinkedTokenSource(token);
        var forwarding = new List<Task>();
        try
        {
            // Reads use the session token, so once TEARDOWN cancels it the next read throws and
            // the connection closes.
            while (await ReadRequestAsync(stream, session.Token) is { } request)
            {
                string[] requestLine = request[0].Split(' ');
                // Gives the value of the first header line that starts with the name and a colon,
                // in any case, or empty when there is none.
                string Header(string name) => request.Skip(1).FirstOrDefault(l => l.StartsWith(name + ":", StringComparison.OrdinalIgnoreCase))?[(name.Length + 1)..].Trim() ?? "";
                // The session id is always 1, since only one client is served at a time.
                string reply = $"RTSP/1.0 200 OK\r\nCSeq: {Header("CSeq")}\r\nSession: 1\r\n";
                switch (requestLine[0])
                {
                    case "OPTIONS":
                        reply += "Public: OPTIONS, DESCRIBE, SETUP, PLAY, TEARDOWN, GET_PARAMETER\r\n\r\n";
                        break;
                    case "DESCRIBE":
                        reply += $"Content-Base: {Url}/\r\nContent-Type: application/sdp\r\nContent-Length: {sdp.Length}\r\n\r\n{sdp}";
                        break;
                    case "SETUP":
                        string transport = Header("Transport");
                        // A URL ending in track1 means the audio; anything else is taken as the
                        // video.
                        int track = requestLine[1].EndsWith("track1", StringComparison.Ordinal) ? 1 : 0;
                        string? interleaved = transport.Split(';').FirstOrDefault(p => p.StartsWith("interleaved=", StringComparison.Ordinal));
                        if (interleaved is null)
                        {
                            // Only interleaved TCP is served, so a client asking for UDP gets 461.
                            reply = $"RTSP/1.0 461 Unsupported Transport\r\nCSeq: {Header("CSeq")}\r\n\r\n";
                            break;
                        }
                        // Example: "interleaved=2-3" stores 2, so the audio's RTP goes on channel
                        // 2 and its RTCP on channel 3.
                        channels[track] = int.Parse(interleaved["interleaved=".Length..].Split('-')[0]);
                        reply += $"Transport: RTP/AVP/TCP;unicast;{interleaved}\r\n\r\n";
                        break;
                    case "PLAY":
                        reply += "\r\n";
                        // i runs over video RTP, video RTCP, audio RTP and audio RTCP: i/2 picks
                        // the track and i%2 adds one for RTCP, so with the defaults i = 3 goes on
                        // channel 3.
                        for (int i = 0; i < rtp.Length; i++)
                            forwarding.Add(ForwardAsync(rtp[i], channels[i / 2] + i % 2, stream, writeLock, session.Token));
                        break;
                    case "TEARDOWN":
                        reply += "\r\n";
                        // Stops the forwarders; the reply below still goes out because it is
                        // written with the outer token, not the session's.
                        session.Cancel();
                        break;
                    default:
                        reply += "\r\n";
                        break;
                }

                await writeLock.WaitAsync(token);
                try
                {
                    await stream.WriteAsync(Encoding.ASCII.GetBytes(reply), token);
                }
                finally
                {
                    writeLock.Release();
                }
            }
        }
        catch (Exception e) when (e is OperationCanceledException || e is IOException)
        {
        }
        finally
        {
            // Ends any forwarders still running, however the loop ended.
            session.Cancel();
            // ContinueWith swallows forwarder faults, so WhenAll only waits and never throws here.
            await Task.WhenAll(forwarding.Select(f => f.ContinueWith(_ => { })));
        }
    }

    private static UdpClient[] PortPair()
    {
        while (true)
        {
            // Binds an ephemeral port for RTP, then tries that port plus one for RTCP; if the
            // second port is taken, the pair is dropped and tried again.
            var first = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
            try
            {
                return [first, new UdpClient(new IPEndPoint(IPAddress.Loopback, ((IPEndPoint)first.Client.LocalEndPoint!).Port + 1))];
            }
            catch (SocketException)
            {
                first.Dispose();
            }
        }
    }

    private static async Task ForwardAsync(UdpClient udp, int channel, NetworkStream stream, SemaphoreSlim writeLock, CancellationToken token)
    {
        bool keyFrameSeen = false;
        try
        {
            while (true)
            {
                // The key-frame check applies only on channel 0 and only until the first intra
                // VOP; the assignment in the condition latches it, and that first intra packet is
                // itself sent.
                UdpReceiveResult packet = await udp.ReceiveAsync(token);
                // A client joins as a camera's viewer would at a key frame: video before the first
                // intra VOP (start code 00 00 01 B6, coding type 00) is not sent.
                if (channel == 0 && !keyFrameSeen && !(keyFrameSeen = IsIntraVop(packet.Buffer)))
                    continue;
                // Example: a 1400-byte packet gets the length bytes 0x05 and 0x78, high byte
                // first, after $ and the channel.
                byte[] frame = [(byte)'$', (byte)channel, (byte)(packet.Buffer.Length >> 8), (byte)packet.Buffer.Length, .. packet.Buffer];
                await writeLock.WaitAsync(token);
                try
                {
                    await stream.WriteAsync(frame, token);
                }
                finally
                {
                    writeLock.Release();
                }
            }
        }
        catch (Exception e) when (e is OperationCanceledException || e is IOException || e is SocketException || e is ObjectDisposedException)
        {
        }
    }

    private static bool IsIntraVop(byte[] rtpPacket)
    {
        // Starts after the 12-byte fixed RTP header; i + 4 < length keeps the coding-type byte
        // inside the packet.
        for (int i = 12; i + 4 < rtpPacket.Length; i++)
        {
            // The top two bits of the byte after the start code hold the coding type: 0x36 >> 6 is
            // 0, intra, while 0x56 >> 6 is 1.
            if (rtpPacket[i] == 0 && rtpPacket[i + 1] == 0 && rtpPacket[i + 2] == 1 && rtpPacket[i + 3] == 0xB6)
                return (rtpPacket[i + 4] >> 6) == 0;
        }
        // A payload without a VOP start code counts as not intra, so that packet is skipped.
        return false;
    }

    /// <summary>
    /// The lines of the next request, skipping the RTCP packets the client interleaves; null at the
    /// end of the connection.
    /// </summary>
    private static async Task<List<string>?> ReadRequestAsync(NetworkStream stream, CancellationToken token)
    {
        var lines = new List<string>();
        var line = new StringBuilder();
        var one = new byte[1];
        while (true)
        {
            // Reads one byte at a time, so nothing after the request's blank line is consumed.
            if (await stream.ReadAsync(one, token) == 0)
                return null;
            // A $ where a request would begin starts an interleaved frame from the client: one
            // channel byte and a 16-bit length are read, then that many bytes, and all of it is
            // discarded.
            if (line.Length == 0 && lines.Count == 0 && one[0] == '$')
            {
                byte[] header = new byte[3];
                await stream.ReadExactlyAsync(header, token);
                await stream.ReadExactlyAsync(new byte[(header[1] << 8) | header[2]], token);
                continue;
            }
            // Lines end at LF with any CR trimmed, and the first empty line ends the headers.
            if (one[0] == '\n')
            {
                string text = line.ToString().TrimEnd('\r');
                line.Clear();
                if (text.Length == 0)
                    return lines;
                lines.Add(text);
                continue;
            }
            line.Append((char)one[0]);
        }
    }

    public async ValueTask DisposeAsync()
    {
        // ffmpeg is killed first, so no more RTP arrives while the server shuts down.
        if (ffmpeg is { HasExited: false })
        {
            ffmpeg.Kill();
            await ffmpeg.WaitForExitAsync();
        }
        stopping.Cancel();
        // Cancelling ends a pending accept and the current client's session, so awaiting serving
        // returns.
        listener.Stop();
        if (serving is not null)
            await serving;
        // The sockets are disposed only after serving has ended, so no forwarder is still reading
        // from them.
        foreach (var udp in rtp)
            udp.Dispose();
        File.Delete(sdpPath);
    }
}
