/*
 * Runs the camera workflow in three steps a caller takes in order. Search lists the cameras found
 * on the network. Connect opens a session to one address with credentials and reads its device
 * details and profiles. GetRtspUri asks that session for an RTSP stream address and puts the
 * credentials into it. Search and Connect use the cancellationToken field, which nothing in this
 * class assigns, so it holds the default token; GetRtspUri takes its own token instead.
 */
namespace Elravik.Onvif.Services.Services
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Elravik.Onvif.Device;
    using Elravik.Onvif.Discovery;
    using Elravik.Onvif.Media;
    using Elravik.Onvif.Services.Interfaces;
    using Elravik.Onvif.Services.Models;

    public class OnvifService : IOnvifService
    {
        private CancellationToken cancellationToken;
        private TimeSpan timeout = TimeSpan.Zero;

        public async Task<List<CameraDevice>> Search()
        {
            OnvifDiscovery client = new OnvifDiscovery();
            IReadOnlyList<DiscoveredDevice> devices = await client.DiscoverAsync(cancellationToken: this.cancellationToken).ConfigureAwait(false);
            // Runs once on the whole discovered list before the loop, so whatever it records on
            // each device is in place when the device's fields are copied below.
            await OnvifDiscovery.ProbeAuthenticationAsync(devices, this.cancellationToken).ConfigureAwait(false);

            // The capacity is the discovered count, but the result can be shorter because devices
            // without a primary address are skipped.
            List<CameraDevice> items = new List<CameraDevice>(devices.Count);
            foreach (DiscoveredDevice device in devices)
            {
                if (device.PrimaryAddress is null)
                {
                    continue;
                }

                // When discovery reported no name, the address text is used as the display name.
                string displayName = device.Name ?? device.PrimaryAddress.ToString();
                string address = device.PrimaryAddress.ToString();
                items.Add(new CameraDevice
                {
                    DisplayName = displayName,
                    Address = address,
                    Hardware = device.Hardware,
                    Location = device.Location,
                    RequiresAuthentication = device.RequiresAuthentication
                });
            }

            return items;
        }

        public async Task<OnvifConnection> Connect(string address, string username, string password)
        {
            // Throws UriFormatException if the address is not an absolute URI, because nothing
            // checks it first.
            Uri deviceServiceUri = new Uri(address);
            OnvifCamera onvif = new OnvifCamera(deviceServiceUri, username, password);
            try
            {
                await onvif.ConnectAsync(this.cancellationToken).ConfigureAwait(false);

                // Both requests pass the camera's ClockOffset, which is read only after
                // ConnectAsync has completed.
                DeviceInformation info = await onvif.Device
                    .GetDeviceInformationAsync(onvif.ClockOffset, this.cancellationToken).ConfigureAwait(false);

                // A camera without a media service yields an empty profile list rather than null,
                // so Profiles is never null on this path.
                IReadOnlyList<MediaProfile> profiles = Array.Empty<MediaProfile>();
                if (onvif.Media is not null)
                {
                    profiles = await onvif.Media
                        .GetProfilesAsync(onvif.ClockOffset, this.cancellationToken).ConfigureAwait(false);
                }

                // The caller becomes the owner of the camera through this connection.
                return new OnvifConnection(onvif, info, profiles);
            }
            catch
            {
                // A failed connect owns nothing, so the camera is released here.
                onvif.Dispose();
                throw;
            }
        }

        public async Task<Uri> GetRtspUri(OnvifConnection connection, string profileToken, CancellationToken cancellationToken = default)
        {
            ArgumentNullException.ThrowIfNull(connection);
            ArgumentException.ThrowIfNullOrEmpty(profileToken);

            OnvifCamera camera = connection.Camera;
            // This is the same case in which Connect left Profiles empty, so no profile token can
            // come from such a connection.
            MediaService media = camera.Media ?? throw new InvalidOperationException("Camera does not expose a media service.");

            StreamUri streamUri = await media
                .GetStreamUriAsync(profileToken, "RTSP", camera.ClockOffset, cancellationToken)
                .ConfigureAwait(false);

            // Puts the connection's stored username and password into the address the camera
            // returned, so a player can open the stream with them.
            return OnvifCamera.InjectCredentials(streamUri.Uri, camera.Username, camera.Password);
        }
    }
}
