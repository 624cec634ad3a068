/*
 * A SOAP fault or HTTP error answer from a device, with the HTTP status and the fault's code,
 * subcode and reason, so a caller can tell a refused login from other failures.
 */
using System.Net;

namespace Elravik.Onvif.Soap;

public sealed class SoapFaultException : Exception
{
    public SoapFaultException(string message, HttpStatusCode? statusCode, string? code, string? subcode, string? reason)
        : base(message)
    {
        StatusCode = statusCode;
        Code = code;
        Subcode = subcode;
        Reason = reason;
    }

    public HttpStatusCode? StatusCode { get; }

    /// <summary>The fault code's value, e.g. s:Sender.</summary>
    public string? Code { get; }

    /// <summary>The fault subcode's value, e.g. ter:NotAuthorized.</summary>
    public string? Subcode { get; }

    public string? Reason { get; }

    /// <summary>
    /// True when the device refused the credentials: HTTP 401 or the ONVIF NotAuthorized subcode.
    /// </summary>
    public bool IsNotAuthorized =>
        StatusCode == HttpStatusCode.Unauthorized
        || (Subcode?.EndsWith("NotAuthorized", StringComparison.OrdinalIgnoreCase) ?? false);
}
