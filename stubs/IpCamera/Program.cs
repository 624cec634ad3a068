/*
 * Runs the stand-in camera until Ctrl+C:
 *   IpCamera --address 127.0.0.1 --http-port 8080 --rtsp-port 8554 [--username U --password P]
 */
using System.Net;
using IpCamera;

string Arg(string name, string fallback)
{
    int index = Array.IndexOf(args, name);
    return index >= 0 && index + 1 < args.Length ? args[index + 1] : fallback;
}

string? username = Arg("--username", "");
await using var camera = new StandInCamera(
    IPAddress.Parse(Arg("--address", "127.0.0.1")),
    int.Parse(Arg("--http-port", "8080")),
    int.Parse(Arg("--rtsp-port", "8554")),
    username == "" ? null : username,
    Arg("--password", ""));
camera.Start();
Console.WriteLine($"Stand-in camera: {camera.DeviceServiceUri} and {camera.StreamUri}. Ctrl+C stops it.");

var stop = new TaskCompletionSource();
Console.CancelKeyPress += (_, e) => { e.Cancel = true; stop.TrySetResult(); };
await stop.Task;
