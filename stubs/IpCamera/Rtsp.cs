/*
 * The stand-in camera's RTSP answers: OPTIONS and DESCRIBE on one TCP connection after another.
 * When credentials are set, DESCRIBE without a matching Basic authorization gets 401.
 */
using System.Net.Sockets;
using System.Text;

namespace IpCamera;

public sealed partial class StandInCamera
{
    private async Task RunRtspAsync(CancellationToken token)
    {
        var listener = new TcpListener(Address, RtspPort);
        listener.Start();
        await Task.Yield();
        try
        {
            while (true)
            {
                TcpClient client = await listener.AcceptTcpClientAsync(token).ConfigureAwait(false);
                _ = Task.Run(() => AnswerRtspAsync(client, token));
            }
        }
        catch (OperationCanceledException)
        {
        }
        finally
        {
            listener.Stop();
        }
    }

    private async Task AnswerRtspAsync(TcpClient client, CancellationToken token)
    {
        using var connection = client;
        try
        {
            NetworkStream stream = client.GetStream();
            using var reader = new StreamReader(stream, Encoding.ASCII);
            string? requestLine;
            while ((requestLine = await reader.ReadLineAsync(token).ConfigureAwait(false)) is not null)
            {
                var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                string? line;
                while (!string.IsNullOrEmpty(line = await reader.ReadLineAsync(token).ConfigureAwait(false)))
                {
                    int colon = line.IndexOf(':');
                    if (colon > 0)
                        headers[line[..colon].Trim()] = line[(colon + 1)..].Trim();
                }

                string method = requestLine.Split(' ')[0];
                string cseq = headers.GetValueOrDefault("CSeq", "0");
                string expected = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes($"{Username}:{Password}"));
                // SETUP, PLAY and all other methods get 405 here, so no RTP is ever sent, unlike a
                // real RTSP camera, which streams after PLAY.
                string answer = method switch
                {
                    "OPTIONS" => $"RTSP/1.0 200 OK\r\nCSeq: {cseq}\r\nServer: {Name}\r\nPublic: OPTIONS, DESCRIBE, SETUP, PLAY, TEARDOWN\r\n\r\n",
                    "DESCRIBE" when Username is not null && headers.GetValueOrDefault("Authorization") != expected =>
                        $"RTSP/1.0 401 Unauthorized\r\nCSeq: {cseq}\r\nServer: {Name}\r\nWWW-Authenticate: Basic realm=\"{Name}\"\r\n\r\n",
                    "DESCRIBE" => Describe(cseq),
                    _ => $"RTSP/1.0 405 Method Not Allowed\r\nCSeq: {cseq}\r\nServer: {Name}\r\nAllow: OPTIONS, DESCRIBE\r\n\r\n",
                };
                await stream.WriteAsync(Encoding.ASCII.GetBytes(answer), token).ConfigureAwait(false);
            }
        }
        catch (Exception e) when (e is IOException || e is SocketException || e is OperationCanceledException)
        {
        }
    }

    private string Describe(string cseq)
    {
        string sdp = $"v=0\r\no=- 0 0 IN IP4 {Address}\r\ns={Name}\r\nc=IN IP4 {Address}\r\nt=0 0\r\nm=video 0 RTP/AVP 96\r\na=rtpmap:96 H264/90000\r\na=control:track1\r\n";
        return $"RTSP/1.0 200 OK\r\nCSeq: {cseq}\r\nServer: {Name}\r\nContent-Base: {StreamUri}/\r\nContent-Type: application/sdp\r\nContent-Length: {sdp.Length}\r\n\r\n{sdp}";
    }
}
