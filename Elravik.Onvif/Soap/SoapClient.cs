/*
 * Sends SOAP 1.2 requests over HTTP POST and returns the whole response envelope. A WS-Security
 * header is added when a token is given. A SOAP fault or an HTTP error status throws
 * SoapFaultException; no answer within the timeout throws TimeoutException, so only the caller's
 * own cancellation surfaces as OperationCanceledException.
 */
using System.Net.Http.Headers;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Elravik.Onvif.Security;

namespace Elravik.Onvif.Soap;

public sealed class SoapClient : IDisposable
{
    /// <summary>
    /// The client's own timeout is switched off so that only the linked token source below limits a
    /// request. When that source fires, the caller's token is still uncancelled, and that is how
    /// the catch tells a timeout from the caller's own cancellation.
    /// </summary>
    private readonly HttpClient _http = new() { Timeout = Timeout.InfiniteTimeSpan };
    private readonly TimeSpan _timeout;

    /// <param name="timeout">Time allowed for one request and its answer; 10 seconds when null.</param>
    public SoapClient(TimeSpan? timeout = null)
    {
        _timeout = timeout ?? TimeSpan.FromSeconds(10);
    }

    public async Task<XDocument> InvokeAsync(
        Uri endpoint,
        string action,
        XElement body,
        UsernameToken? token,
        TimeSpan? clockOffset,
        CancellationToken cancellationToken = default)
    {
        XNamespace s = Namespaces.Soap12;
        // XElement skips null content, so without a token the envelope has no Header element at
        // all, only Body.
        var envelope = new XElement(s + "Envelope",
            new XAttribute(XNamespace.Xmlns + "s", s),
            token is null ? null : new XElement(s + "Header", token.CreateHeader(clockOffset)),
            new XElement(s + "Body", body));

        using var content = new StringContent(envelope.ToString(SaveOptions.DisableFormatting), Encoding.UTF8);
        // SOAP 1.2 carries the action as a parameter of the Content-Type instead of a separate
        // SOAPAction header.
        content.Headers.ContentType = MediaTypeHeaderValue.Parse($"application/soap+xml; charset=utf-8; action=\"{action}\"");

        using var timeoutSource = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
        // One deadline covers the connection, the send and reading the whole response body.
        timeoutSource.CancelAfter(_timeout);
        try
        {
            using var response = await _http.PostAsync(endpoint, content, timeoutSource.Token).ConfigureAwait(false);
            string text = await response.Content.ReadAsStringAsync(timeoutSource.Token).ConfigureAwait(false);

            XDocument? doc = null;
            try
            {
                // An unparseable body leaves doc null. An error status then still throws
                // SoapFaultException, and a success status throws InvalidDataException.
                doc = XDocument.Parse(text);
            }
            catch (XmlException)
            {
            }

            // The fault is checked before the HTTP status so that its code, subcode and reason are
            // kept even when the device sends it with an error status.
            var fault = doc?.Descendants(s + "Fault").FirstOrDefault();
            if (fault is not null)
            {
                string? code = fault.Element(s + "Code")?.Element(s + "Value")?.Value;
                string? subcode = fault.Element(s + "Code")?.Element(s + "Subcode")?.Element(s + "Value")?.Value;
                string? reason = fault.Element(s + "Reason")?.Element(s + "Text")?.Value;
                // For action ".../GetProfiles" with reason "Not authorized" and subcode
                // "ter:NotAuthorized", the message reads "host refused GetProfiles: Not authorized
                // (ter:NotAuthorized)". An action with no '/' gives LastIndexOf -1, so the whole
                // action is used.
                throw new SoapFaultException(
                    $"{endpoint.Host} refused {action[(action.LastIndexOf('/') + 1)..]}: {reason ?? subcode ?? code ?? "SOAP fault"}{(subcode is null ? "" : $" ({subcode})")}",
                    response.StatusCode, code, subcode, reason);
            }

            if (!response.IsSuccessStatusCode)
            {
                throw new SoapFaultException(
                    $"{endpoint.Host} answered HTTP {(int)response.StatusCode} {response.ReasonPhrase}",
                    response.StatusCode, null, null, null);
            }

            return doc ?? throw new InvalidDataException($"{endpoint.Host} did not answer with a SOAP envelope.");
        }
        catch (OperationCanceledException) when (!cancellationToken.IsCancellationRequested)
        {
            // The filter lets the caller's own cancellation pass through unchanged. Any other
            // cancellation came from the CancelAfter timer.
            throw new TimeoutException($"{endpoint.Host} did not answer within {_timeout.TotalSeconds:0} seconds.");
        }
    }

    public void Dispose() => _http.Dispose();
}
