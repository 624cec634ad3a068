/*
 * The stand-in camera's ONVIF services: one HTTP endpoint answers the device, media and PTZ
 * operations, dispatching on the local name of the body's first element.
 */
using System.Globalization;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;

namespace IpCamera;

public sealed partial class StandInCamera
{
    private static readonly XNamespace S = "http://www.w3.org/2003/05/soap-envelope";
    private static readonly XNamespace Tds = "http://www.onvif.org/ver10/device/wsdl";
    private static readonly XNamespace Trt = "http://www.onvif.org/ver10/media/wsdl";
    private static readonly XNamespace Tptz = "http://www.onvif.org/ver20/ptz/wsdl";
    private static readonly XNamespace Tt = "http://www.onvif.org/ver10/schema";
    private static readonly XNamespace Ter = "http://www.onvif.org/ver10/error";
    private static readonly XNamespace Wsse = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
    private static readonly XNamespace Wsu = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";

    private const string ProfileToken = "profile1";
    private int presetCounter;

    private async Task RunHttpAsync(CancellationToken token)
    {
        using var listener = new HttpListener();
        listener.Prefixes.Add($"http://{Host}:{HttpPort}/");
        listener.Start();
        using var registration = token.Register(listener.Stop);
        await Task.Yield();
        while (!token.IsCancellationRequested)
        {
            HttpListenerContext context;
            try
            {
                context = await listener.GetContextAsync().ConfigureAwait(false);
            }
            catch (Exception) when (token.IsCancellationRequested || !listener.IsListening)
            {
                return;
            }
            _ = Task.Run(() => Answer(context));
        }
    }

    private void Answer(HttpListenerContext context)
    {
        int status = 200;
        XElement body;
        try
        {
            XDocument request = XDocument.Load(context.Request.InputStream);
            XElement operation = request.Descendants(S + "Body").Elements().First();
            if (operation.Name.LocalName != "GetSystemDateAndTime" && !Authorized(request))
                (status, body) = (400, Fault("Sender", "NotAuthorized", "Sender not Authorized"));
            else
                body = Operation(operation);
        }
        catch (FaultException fault)
        {
            (status, body) = (400, Fault("Sender", fault.Subcode, fault.Message));
        }
        catch (Exception e)
        {
            (status, body) = (400, Fault("Sender", "WellFormed", e.Message));
        }

        var envelope = new XElement(S + "Envelope",
            new XAttribute(XNamespace.Xmlns + "s", S), new XAttribute(XNamespace.Xmlns + "tt", Tt), new XAttribute(XNamespace.Xmlns + "ter", Ter),
            new XElement(S + "Body", body));
        byte[] bytes = Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
        context.Response.StatusCode = status;
        context.Response.ContentType = "application/soap+xml; charset=utf-8";
        context.Response.OutputStream.Write(bytes);
        context.Response.Close();
    }

    /// <summary>
    /// True when no credentials are set, or when the WS-Security header names the user and its
    /// digest, Base64(SHA-1(nonce + created + password)), matches with a created time within five
    /// minutes of now.
    /// </summary>
    private bool Authorized(XDocument request)
    {
        if (Username is null)
            return true;

        XElement? token = request.Descendants(Wsse + "UsernameToken").FirstOrDefault();
        string? created = token?.Element(Wsu + "Created")?.Value;
        if (token?.Element(Wsse + "Username")?.Value != Username || created is null
            || !DateTime.TryParse(created, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out DateTime when)
            || (when - DateTime.UtcNow).Duration() > TimeSpan.FromMinutes(5))
            return false;

        byte[] nonce = Convert.FromBase64String(token.Element(Wsse + "Nonce")?.Value ?? "");
        byte[] expected = SHA1.HashData(nonce.Concat(Encoding.UTF8.GetBytes(created + Password)).ToArray());
        return token.Element(Wsse + "Password")?.Value == Convert.ToBase64String(expected);
    }

    private XElement Operation(XElement request)
    {
        string name = request.Name.LocalName;
        XNamespace ns = request.Name.Namespace;
        XElement Response(params object[] content) => new(ns + (name + "Response"), content);
        string? Arg(string child) => request.Element(ns + child)?.Value;
        string Uri() => DeviceServiceUri.ToString();

        switch (name)
        {
            case "GetSystemDateAndTime":
                DateTime now = DateTime.UtcNow;
                return Response(new XElement(Tds + "SystemDateAndTime",
                    new XElement(Tt + "DateTimeType", "NTP"),
                    new XElement(Tt + "DaylightSavings", "false"),
                    new XElement(Tt + "UTCDateTime",
                        new XElement(Tt + "Time", new XElement(Tt + "Hour", now.Hour), new XElement(Tt + "Minute", now.Minute), new XElement(Tt + "Second", now.Second)),
                        new XElement(Tt + "Date", new XElement(Tt + "Year", now.Year), new XElement(Tt + "Month", now.Month), new XElement(Tt + "Day", now.Day)))));
            case "GetDeviceInformation":
                return Response(new XElement(Tds + "Manufacturer", "Stand-in"), new XElement(Tds + "Model", Hardware),
                    new XElement(Tds + "FirmwareVersion", "1.0"), new XElement(Tds + "SerialNumber", "SN-0001"), new XElement(Tds + "HardwareId", Hardware));
            case "GetCapabilities":
                return Response(new XElement(Tds + "Capabilities",
                    new XElement(Tt + "Device", new XElement(Tt + "XAddr", Uri())),
                    new XElement(Tt + "Media", new XElement(Tt + "XAddr", Uri())),
                    new XElement(Tt + "PTZ", new XElement(Tt + "XAddr", Uri()))));
            case "GetScopes":
                return Response(
                    Scope("Fixed", "type/video_encoder"),
                    Scope("Fixed", "hardware/" + System.Uri.EscapeDataString(Hardware)),
                    Scope("Configurable", "name/" + System.Uri.EscapeDataString(Name)),
                    Scope("Configurable", "location/" + System.Uri.EscapeDataString(Location)));
            case "GetProfiles":
                // Only this one fixed profile exists, so every profile-bound operation below
                // accepts no token but profile1.
                return Response(new XElement(Trt + "Profiles", new XAttribute("token", ProfileToken), new XAttribute("fixed", "true"),
                    new XElement(Tt + "Name", "MainStream"),
                    new XElement(Tt + "VideoEncoderConfiguration", new XAttribute("token", "encoder1"),
                        new XElement(Tt + "Name", "H264"), new XElement(Tt + "Encoding", "H264"),
                        new XElement(Tt + "Resolution", new XElement(Tt + "Width", 1920), new XElement(Tt + "Height", 1080)),
                        new XElement(Tt + "RateControl", new XElement(Tt + "FrameRateLimit", 25))),
                    new XElement(Tt + "PTZConfiguration", new XAttribute("token", "ptz1"), new XElement(Tt + "NodeToken", "node1"))));
            case "GetStreamUri":
                CheckProfile(Arg("ProfileToken"));
                return Response(new XElement(Trt + "MediaUri", new XElement(Tt + "Uri", StreamUri),
                    new XElement(Tt + "InvalidAfterConnect", "false"), new XElement(Tt + "InvalidAfterReboot", "false"), new XElement(Tt + "Timeout", "PT0S")));
            case "GetNodes":
                return Response(new XElement(Tptz + "PTZNode", new XAttribute("token", "node1"),
                    new XElement(Tt + "Name", "PTZ"),
                    new XElement(Tt + "SupportedPTZSpaces",
                        new XElement(Tt + "ContinuousPanTiltVelocitySpace", new XElement(Tt + "URI", "http://www.onvif.org/ver10/tptz/PanTiltSpaces/VelocityGenericSpace")),
                        new XElement(Tt + "ContinuousZoomVelocitySpace", new XElement(Tt + "URI", "http://www.onvif.org/ver10/tptz/ZoomSpaces/VelocityGenericSpace"))),
                    new XElement(Tt + "MaximumNumberOfPresets", 16),
                    new XElement(Tt + "HomeSupported", "true")));
            case "ContinuousMove":
                CheckProfile(Arg("ProfileToken"));
                // The optional Timeout argument of ContinuousMove is ignored here, so the velocity
                // stays set until Stop or another ContinuousMove, whereas an ONVIF device stops on
                // its own once the timeout passes.
                XElement? velocity = request.Element(ns + "Velocity");
                // A part left out of the velocity keeps its current movement.
                XElement? pan = velocity?.Element(Tt + "PanTilt"), zoomVelocity = velocity?.Element(Tt + "Zoom");
                Velocity = (pan is null ? Velocity.Pan : Float(pan.Attribute("x")), pan is null ? Velocity.Tilt : Float(pan.Attribute("y")), zoomVelocity is null ? Velocity.Zoom : Float(zoomVelocity.Attribute("x")));
                return Response();
            case "Stop":
                CheckProfile(Arg("ProfileToken"));
                bool panTilt = Arg("PanTilt") != "false", zoom = Arg("Zoom") != "false";
                Velocity = (panTilt ? 0 : Velocity.Pan, panTilt ? 0 : Velocity.Tilt, zoom ? 0 : Velocity.Zoom);
                return Response();
            case "GetPresets":
                CheckProfile(Arg("ProfileToken"));
                return Response(Presets.OrderBy(p => p.Key).Select(p => new XElement(Tptz + "Preset", new XAttribute("token", p.Key), new XElement(Tt + "Name", p.Value))));
            case "SetPreset":
                CheckProfile(Arg("ProfileToken"));
                string? token = Arg("PresetToken");
                if (token is not null && !Presets.ContainsKey(token))
                    throw new FaultException("NoToken", "No such preset.");
                string presetName = Arg("PresetName") ?? token ?? $"Preset {presetCounter + 1}";
                if (Presets.Any(p => p.Key != token && p.Value == presetName))
                    throw new FaultException("PresetExist", "A preset with this name exists.");
                token ??= $"preset{Interlocked.Increment(ref presetCounter)}";
                // No count limit is applied, although GetNodes reports at most 16 presets; an
                // ONVIF device refuses further presets with a TooManyPresets fault.
                Presets[token] = presetName;
                return Response(new XElement(Tptz + "PresetToken", token));
            case "GotoPreset":
            case "RemovePreset":
                CheckProfile(Arg("ProfileToken"));
                string preset = Arg("PresetToken") ?? "";
                if (!Presets.ContainsKey(preset))
                    throw new FaultException("NoToken", "No such preset.");
                if (name == "GotoPreset")
                    LastPreset = preset;
                else
                    Presets.TryRemove(preset, out _);
                return Response();
            // Only the operations above are answered here; any other ONVIF operation, such as
            // GetServices, gets an ActionNotSupported fault.
            default:
                throw new FaultException("ActionNotSupported", $"{name} is not supported.");
        }
    }

    private static void CheckProfile(string? token)
    {
        if (token != ProfileToken)
            throw new FaultException("NoProfile", "No such profile.");
    }

    private static float Float(XAttribute? attribute) =>
        attribute is null ? 0 : float.Parse(attribute.Value, CultureInfo.InvariantCulture);

    private static XElement Scope(string definition, string item) =>
        new(Tds + "Scopes", new XElement(Tt + "ScopeDef", definition), new XElement(Tt + "ScopeItem", "onvif://www.onvif.org/" + item));

    private static XElement Fault(string code, string subcode, string reason) =>
        new(S + "Fault",
            new XElement(S + "Code", new XElement(S + "Value", "s:" + code),
                new XElement(S + "Subcode", new XElement(S + "Value", "ter:" + subcode))),
            new XElement(S + "Reason", new XElement(S + "Text", new XAttribute(XNamespace.Xml + "lang", "en"), reason)));

    private sealed class FaultException(string subcode, string message) : Exception(message)
    {
        public string Subcode { get; } = subcode;
    }
}
