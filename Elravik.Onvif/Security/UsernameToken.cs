/*
 * WS-Security UsernameToken with a password digest (UsernameToken Profile 1.0). Every header gets
 * a fresh nonce and a creation time in the device's clock, shifted by the clock offset, and the
 * digest is Base64(SHA-1(nonce + created + password)), so the password itself is never sent.
 */
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using Elravik.Onvif.Soap;

namespace Elravik.Onvif.Security;

public sealed class UsernameToken
{
    private const string PasswordDigestType = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token-profile-1.0#PasswordDigest";
    private const string Base64EncodingType = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-soap-message-security-1.0#Base64Binary";

    private readonly string _password;

    public UsernameToken(string username, string password)
    {
        Username = username ?? throw new ArgumentNullException(nameof(username));
        _password = password ?? string.Empty;
    }

    public string Username { get; }

    /// <param name="clockOffset">Device-minus-local clock offset; the created time is in the device's clock.</param>
    public XElement CreateHeader(TimeSpan? clockOffset)
    {
        XNamespace wsse = Namespaces.Wsse;
        XNamespace wsu = Namespaces.Wsu;

        byte[] nonce = RandomNumberGenerator.GetBytes(16);
        string created = (DateTime.UtcNow + (clockOffset ?? TimeSpan.Zero))
            .ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture);
        byte[] digest = SHA1.HashData([.. nonce, .. Encoding.UTF8.GetBytes(created), .. Encoding.UTF8.GetBytes(_password)]);

        return new XElement(wsse + "Security",
            new XAttribute(XNamespace.Xmlns + "wsse", wsse),
            new XAttribute(XNamespace.Xmlns + "wsu", wsu),
            new XAttribute(Namespaces.Soap12 + "mustUnderstand", "1"),
            new XElement(wsse + "UsernameToken",
                new XElement(wsse + "Username", Username),
                new XElement(wsse + "Password", new XAttribute("Type", PasswordDigestType), Convert.ToBase64String(digest)),
                new XElement(wsse + "Nonce", new XAttribute("EncodingType", Base64EncodingType), Convert.ToBase64String(nonce)),
                new XElement(wsu + "Created", created)));
    }
}
