/*
 * Looks up the host name of an address through the system resolver, giving up after the timeout.
 */
namespace Elravik.Rtsp.Services;

using System.Net;
using System.Net.Sockets;

public static class RtspDnsResolver
{
    /// <summary>
    /// The name the resolver gives for the address, or null when it has none, fails or takes
    /// longer than the timeout. Only the caller's cancellation throws.
    /// </summary>
    public static async Task<string?> TryReverseLookupAsync(IPAddress address, TimeSpan timeout, CancellationToken cancellationToken)
    {
        try
        {
            IPHostEntry entry = await Dns.GetHostEntryAsync(address).WaitAsync(timeout, cancellationToken).ConfigureAwait(false);
            return string.IsNullOrWhiteSpace(entry.HostName) || entry.HostName == address.ToString() ? null : entry.HostName;
        }
        catch (Exception e) when (e is SocketException || e is TimeoutException || e is ArgumentException)
        {
            return null;
        }
    }
}
