namespace Elravik.Onvif.Discovery;

/// <summary>
/// A device that answered a WS-Discovery probe, with the name, hardware and location from its
/// scopes.
/// </summary>
public sealed class DiscoveredDevice
{
    /// <summary>The device's endpoint reference, which identifies it across answers.</summary>
    public string? EndpointReference { get; init; }

    /// <summary>The first http address the device gave for its device service.</summary>
    public Uri? PrimaryAddress { get; init; }

    public IReadOnlyList<Uri> XAddrs { get; init; } = [];
    public IReadOnlyList<string> Scopes { get; init; } = [];
    public string? Name { get; init; }
    public string? Hardware { get; init; }
    public string? Location { get; init; }

    /// <summary>
    /// Set by ProbeAuthenticationAsync: true when the device refuses an unauthenticated request,
    /// false when it answers, null when that could not be told.
    /// </summary>
    public bool? RequiresAuthentication { get; set; }
}
