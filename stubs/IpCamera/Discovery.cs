/*
 * The stand-in camera's WS-Discovery responder: it joins 239.255.255.250 on the interface holding
 * its address and answers each Probe with a ProbeMatch naming its device service and scopes.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Xml.Linq;

namespace IpCamera;

public sealed partial class StandInCamera
{
    private static readonly XNamespace Wsa = "http://schemas.xmlsoap.org/ws/2004/08/addressing";
    private static readonly XNamespace Wsd = "http://schemas.xmlsoap.org/ws/2005/04/discovery";
    private readonly string endpointReference = $"urn:uuid:{Guid.NewGuid()}";

    private async Task RunDiscoveryAsync(CancellationToken token)
    {
        using var udp = new UdpClient();
        try
        {
            udp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            udp.Client.Bind(new IPEndPoint(IPAddress.Any, 3702));
            udp.JoinMulticastGroup(IPAddress.Parse("239.255.255.250"), Address);
        }
        catch (SocketException)
        {
            // An interface without multicast (such as loopback) serves ONVIF and RTSP only.
            return;
        }
        await Task.Yield();
        while (!token.IsCancellationRequested)
        {
            UdpReceiveResult received;
            try
            {
                received = await udp.ReceiveAsync(token).ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                return;
            }

            XElement? messageId = null;
            try
            {
                XDocument probe = XDocument.Parse(Encoding.UTF8.GetString(received.Buffer));
                // Every Probe that carries a MessageID is answered, and its Types and Scopes
                // filters are not checked, whereas a WS-Discovery target service answers only
                // Probes that match it.
                if (probe.Descendants(Wsd + "Probe").Any())
                    messageId = probe.Descendants(Wsa + "MessageID").FirstOrDefault();
            }
            catch (System.Xml.XmlException)
            {
            }
            if (messageId is null)
                continue;

            string scopes = string.Join(' ',
                "onvif://www.onvif.org/type/video_encoder",
                "onvif://www.onvif.org/name/" + Uri.EscapeDataString(Name),
                "onvif://www.onvif.org/location/" + Uri.EscapeDataString(Location),
                "onvif://www.onvif.org/hardware/" + Uri.EscapeDataString(Hardware));
            var match = new XElement(S + "Envelope",
                new XAttribute(XNamespace.Xmlns + "s", S), new XAttribute(XNamespace.Xmlns + "a", Wsa), new XAttribute(XNamespace.Xmlns + "d", Wsd),
                new XElement(S + "Header",
                    new XElement(Wsa + "Action", "http://schemas.xmlsoap.org/ws/2005/04/discovery/ProbeMatches"),
                    new XElement(Wsa + "MessageID", $"urn:uuid:{Guid.NewGuid()}"),
                    new XElement(Wsa + "RelatesTo", messageId.Value),
                    new XElement(Wsa + "To", "http://schemas.xmlsoap.org/ws/2004/08/addressing/role/anonymous")),
                new XElement(S + "Body", new XElement(Wsd + "ProbeMatches", new XElement(Wsd + "ProbeMatch",
                    new XElement(Wsa + "EndpointReference", new XElement(Wsa + "Address", endpointReference)),
                    new XElement(Wsd + "Types", "dn:NetworkVideoTransmitter"),
                    new XElement(Wsd + "Scopes", scopes),
                    new XElement(Wsd + "XAddrs", DeviceServiceUri),
                    new XElement(Wsd + "MetadataVersion", 1)))));
            byte[] answer = Encoding.UTF8.GetBytes(match.ToString(SaveOptions.DisableFormatting));
            await udp.SendAsync(answer, received.RemoteEndPoint, token).ConfigureAwait(false);
        }
    }
}
