/*
 * Finds ONVIF devices with WS-Discovery: a Probe for network video transmitters goes to the
 * multicast group 239.255.255.250:3702 from every IPv4 interface that is up, and every ProbeMatch
 * that arrives within the listening window becomes a device. Network errors never throw: an
 * interface that cannot send is skipped. ProbeAuthenticationAsync then asks each device for its
 * information without credentials to learn whether it needs them.
 */
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Elravik.Onvif.Device;
using Elravik.Onvif.Soap;

namespace Elravik.Onvif.Discovery;

public sealed class OnvifDiscovery
{
    private static readonly IPEndPoint MulticastEndpoint = new(IPAddress.Parse("239.255.255.250"), 3702);
    private static readonly TimeSpan DefaultWindow = TimeSpan.FromSeconds(3);

    /// <param name="timeout">How long answers are awaited; about 3 seconds when null or zero.</param>
    /// <param name="cancellationToken">Cancellation token.</param>
    public async Task<IReadOnlyList<DiscoveredDevice>> DiscoverAsync(TimeSpan? timeout = null, CancellationToken cancellationToken = default)
    {
        // A negative timeout also falls back: TimeSpan.FromSeconds(-1) fails t > Zero, so the
        // window is 3 seconds.
        TimeSpan window = timeout is { } t && t > TimeSpan.Zero ? t : DefaultWindow;
        // A new ID on each call; ParseProbeMatches drops answers whose RelatesTo names another ID,
        // such as replies to someone else's probe.
        string messageId = $"urn:uuid:{Guid.NewGuid()}";
        byte[] probe = Encoding.UTF8.GetBytes(CreateProbe(messageId).ToString(SaveOptions.DisableFormatting));

        // Sockets stay open after sending, because the ProbeMatch answers come back to the address
        // and port the probe left from.
        var sockets = new List<UdpClient>();
        foreach (IPAddress address in LocalAddresses())
        {
            try
            {
                // Port 0 lets the system choose a free port; binding to the interface's address
                // gives one socket per interface.
                var udp = new UdpClient(new IPEndPoint(address, 0));
                // Added to the list before the option and the send, so a socket whose send fails
                // is still disposed after the window.
                sockets.Add(udp);
                udp.Client.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastInterface, address.GetAddressBytes());
                await udp.SendAsync(probe, MulticastEndpoint, cancellationToken).ConfigureAwait(false);
            }
            catch (SocketException)
            {
            }
        }

        // Shared by every receive loop and keyed so a device is kept once; ReceiveAsync locks it
        // because the loops can resume on different threads.
        var devices = new Dictionary<string, DiscoveredDevice>();
        using var windowSource = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
        windowSource.CancelAfter(window);
        try
        {
            // The linked token ends every loop at the caller's cancellation or the window's end;
            // loops return instead of throwing, so this completes then, or earlier if every socket
            // fails.
            await Task.WhenAll(sockets.Select(udp => ReceiveAsync(udp, messageId, devices, windowSource.Token))).ConfigureAwait(false);
        }
        finally
        {
            sockets.ForEach(s => s.Dispose());
        }

        // The loops swallow cancellation, so a cancelled caller gets the exception here; a window
        // that simply ran out returns what was found.
        cancellationToken.ThrowIfCancellationRequested();
        return devices.Values.ToList();
    }

    /// <summary>
    /// Sets RequiresAuthentication on each device with an address: an unauthenticated
    /// GetDeviceInformation that is refused for lack of credentials gives true, an answer gives
    /// false, and anything else (timeout, other error) null. Never throws for a device's failure.
    /// </summary>
    public static async Task ProbeAuthenticationAsync(IReadOnlyList<DiscoveredDevice> devices, CancellationToken cancellationToken = default)
    {
        using var soap = new SoapClient(TimeSpan.FromSeconds(5));
        // Devices without an address keep their RequiresAuthentication as it was; the others are
        // asked all at once.
        await Task.WhenAll(devices.Where(d => d.PrimaryAddress is not null).Select(async device =>
        {
            try
            {
                await new OnvifDeviceClient(soap, device.PrimaryAddress!).GetDeviceInformationAsync(null, cancellationToken).ConfigureAwait(false);
                device.RequiresAuthentication = false;
            }
            catch (SoapFaultException e) when (e.IsNotAuthorized)
            {
                // Only a fault the SOAP client marks as not authorized means credentials are
                // needed; other faults fall to the catch below.
                device.RequiresAuthentication = true;
            }
            catch (Exception e) when (e is not OperationCanceledException || !cancellationToken.IsCancellationRequested)
            {
                // Only a cancellation of the caller's own token escapes; a cancellation from
                // anywhere else counts as unknown.
                device.RequiresAuthentication = null;
            }
        })).ConfigureAwait(false);
    }

    /// <summary>
    /// IPv4 only, as the probe targets an IPv4 group; loopback is excluded by interface type and
    /// again by address.
    /// </summary>
    private static IEnumerable<IPAddress> LocalAddresses()
    {
        try
        {
            return NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .SelectMany(n => n.GetIPProperties().UnicastAddresses)
                .Select(u => u.Address)
                .Where(a => a.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(a))
                .ToList();
        }
        catch (NetworkInformationException)
        {
            // With no addresses nothing is sent, and DiscoverAsync returns an empty list at once
            // since there are no loops to wait for.
            return [];
        }
    }

    /// <summary>
    /// Reads datagrams until the token fires or the socket fails or is closed; each of these only
    /// ends this loop, so other interfaces keep listening.
    /// </summary>
    private static async Task ReceiveAsync(UdpClient udp, string messageId, Dictionary<string, DiscoveredDevice> devices, CancellationToken cancellationToken)
    {
        while (true)
        {
            UdpReceiveResult result;
            try
            {
                result = await udp.ReceiveAsync(cancellationToken).ConfigureAwait(false);
            }
            catch (Exception e) when (e is OperationCanceledException || e is SocketException || e is ObjectDisposedException)
            {
                return;
            }

            foreach (DiscoveredDevice device in ParseProbeMatches(result.Buffer, messageId))
            {
                lock (devices)
                {
                    // The first answer for a key is kept and later ones are dropped, such as a
                    // camera heard on two interfaces; the key falls back from endpoint reference
                    // to primary address to the sender's endpoint.
                    devices.TryAdd(device.EndpointReference ?? device.PrimaryAddress?.ToString() ?? result.RemoteEndPoint.ToString(), device);
                }
            }
        }
    }

    /// <summary>
    /// The dn prefix is declared on the envelope so the prefixed name in Types resolves against it.
    /// </summary>
    private static XElement CreateProbe(string messageId)
    {
        XNamespace s = Namespaces.Soap12;
        XNamespace a = Namespaces.Addressing;
        XNamespace d = Namespaces.Discovery;
        XNamespace dn = Namespaces.Network;

        return new XElement(s + "Envelope",
            new XAttribute(XNamespace.Xmlns + "s", s),
            new XAttribute(XNamespace.Xmlns + "a", a),
            new XAttribute(XNamespace.Xmlns + "d", d),
            new XAttribute(XNamespace.Xmlns + "dn", dn),
            new XElement(s + "Header",
                new XElement(a + "Action", "http://schemas.xmlsoap.org/ws/2005/04/discovery/Probe"),
                new XElement(a + "MessageID", messageId),
                new XElement(a + "ReplyTo", new XElement(a + "Address", "http://schemas.xmlsoap.org/ws/2004/08/addressing/role/anonymous")),
                new XElement(a + "To", "urn:schemas-xmlsoap-org:ws:2005:04:discovery")),
            new XElement(s + "Body",
                new XElement(d + "Probe", new XElement(d + "Types", "dn:NetworkVideoTransmitter"))));
    }

    /// <summary>
    /// The devices of one ProbeMatches answer to this probe; anything else gives none.
    /// </summary>
    private static IEnumerable<DiscoveredDevice> ParseProbeMatches(byte[] buffer, string messageId)
    {
        XDocument doc;
        try
        {
            // Anything that is not well-formed XML gives no devices instead of ending the receive
            // loop.
            doc = XDocument.Parse(Encoding.UTF8.GetString(buffer));
        }
        catch (XmlException)
        {
            return [];
        }

        XNamespace a = Namespaces.Addressing;
        XNamespace d = Namespaces.Discovery;
        string? relatesTo = doc.Descendants(a + "RelatesTo").FirstOrDefault()?.Value;
        // An answer without RelatesTo is accepted; only one naming a different message is dropped.
        if (relatesTo is not null && relatesTo != messageId)
            return [];

        return doc.Descendants(d + "ProbeMatch").Select(match =>
        {
            var xaddrs = (match.Element(d + "XAddrs")?.Value ?? "")
                .Split(' ', StringSplitOptions.RemoveEmptyEntries)
                .Select(x => Uri.TryCreate(x, UriKind.Absolute, out var uri) ? uri : null)
                .OfType<Uri>()
                .ToList();
            var scopes = (match.Element(d + "Scopes")?.Value ?? "").Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // PrimaryAddress prefers the first http address and otherwise takes the first of any
            // scheme, so a device listing only https still gets one; with no valid address it is
            // null.
            return new DiscoveredDevice
            {
                EndpointReference = match.Element(a + "EndpointReference")?.Element(a + "Address")?.Value,
                PrimaryAddress = xaddrs.FirstOrDefault(x => x.Scheme == Uri.UriSchemeHttp) ?? xaddrs.FirstOrDefault(),
                XAddrs = xaddrs,
                Scopes = scopes,
                Name = OnvifCamera.ReadScope(scopes, "name"),
                Hardware = OnvifCamera.ReadScope(scopes, "hardware"),
                Location = OnvifCamera.ReadScope(scopes, "location"),
            };
        }).ToList();
    }
}
