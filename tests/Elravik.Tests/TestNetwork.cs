using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using IpCamera;

namespace Elravik.Tests;

/// <summary>
/// Where the stand-in camera runs: 127.0.0.1 on free ports, or the project's own test host
/// 10.231.0.2 inside the network namespace that scripts/test.sh creates.
/// </summary>
public static class TestNetwork
{
    public static readonly IPAddress CameraHost = IPAddress.Parse("10.231.0.2");

    public static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    public static StandInCamera StartCamera(IPAddress? address = null, int? rtspPort = null, string? username = "admin", string? password = "p@ss word")
    {
        var camera = new StandInCamera(address ?? IPAddress.Loopback, FreePort(), rtspPort ?? FreePort(), username, password);
        camera.Start();
        return camera;
    }

    /// <summary>
    /// Discovery and the subnet sweep reach every local network, so they run only where the sole
    /// networks are the test namespace's 10.231.0.0/30.
    /// </summary>
    public static void RequireTestNamespace()
    {
        var addresses = NetworkInterface.GetAllNetworkInterfaces()
            .Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
            .SelectMany(n => n.GetIPProperties().UnicastAddresses)
            .Where(u => u.Address.AddressFamily == AddressFamily.InterNetwork)
            .Select(u => u.Address.ToString())
            .ToList();
        if (addresses.Count == 0 || addresses.Any(a => !a.StartsWith("10.231.0.", StringComparison.Ordinal)))
            Assert.Fail("This test sweeps the local networks: run it through scripts/test.sh, inside the test namespace.");
    }
}

[CollectionDefinition(nameof(TestNetwork), DisableParallelization = true)]
public class TestNetworkCollection
{
}
